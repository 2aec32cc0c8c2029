/*
 * Three PDF conversion modes: FLOWING is zero and therefore the default value.
 */
namespace WordCleaner
{
	public enum PdfConversionMode
	{
		FLOWING,
		CONTINOUS,
		EXACT
	}
}
