/*
 * Plain holder for an image's size, name and format, with no validation.
 */
using System.Drawing.Imaging;

internal class ImageInfo
{
    public int Width;

    public int Height;

    public string Name;

    public ImageFormat Format;
}
