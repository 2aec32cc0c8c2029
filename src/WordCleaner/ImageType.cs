/*
 * Six image type choices numbered 0 to 5, with AUTO as the zero default.
 */
namespace WordCleaner
{
	public enum ImageType
	{
		AUTO,
		PNG,
		BMP,
		WMF,
		JPG,
		GIF
	}
}
