/*
 * Five PDF compliance levels numbered 0 to 4, with PDFA1A as the zero default.
 */
namespace WordCleaner
{
	public enum PdfCompliance
	{
		PDFA1A,
		PDFA1B,
		PDF17,
		PdfA2,
		PdfA3
	}
}
