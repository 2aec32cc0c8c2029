/*
 * Three save modes for images: JUST_IMAGES is zero and thus the default.
 */
namespace WordCleaner
{
	public enum ImagesSaveType
	{
		JUST_IMAGES,
		SINGLE_HTML_FILE,
		HTML_FILE_PER_IMAGE
	}
}
