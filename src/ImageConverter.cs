/*
 * Converts and exports image files on disk with System.Drawing, comparing type names and file
 * extensions against resource strings fetched by number. The export path runs from
 * QueueImageConversion or QueueImageConversionWithList into ExportImages. ExportImages loads each
 * source file into an in-memory Bitmap, may scale and flatten it, writes it through SaveImage and
 * then deletes the source. When a list of ImageInfo entries is passed and resize is set, each
 * matched entry gets the new file name and format and is handed to ResizeAndSaveImages, which
 * writes resized copies beside the files and swaps them in. ResizeImage and GetImageCodec are the
 * helpers that scaling and JPEG quality saves rely on.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using WordCleaner;

internal class ImageConverter
{
    /// <summary>
    /// Trims and upper-cases the input, then tests it against resource strings in a fixed order,
    /// and the first match picks the type. Text that matches none of them yields JPG. A null
    /// argument throws at Trim.
    /// </summary>
    public static ImageType ParseImageType(string text)
    {
        text = text.Trim().ToUpper();
        if (text == ResourceLookup.GetResourceString(84404))
        {
            return ImageType.AUTO;
        }
        if (text == ResourceLookup.GetResourceString(84401))
        {
            return ImageType.GIF;
        }
        if (text == ResourceLookup.GetResourceString(84413))
        {
            return ImageType.PNG;
        }
        if (text == ResourceLookup.GetResourceString(84409))
        {
            return ImageType.WMF;
        }
        if (text == ResourceLookup.GetResourceString(84549))
        {
            return ImageType.BMP;
        }
        return ImageType.JPG;
    }

    /// <summary>
    /// Accepts the file only when its upper-cased extension, dot included, equals one of six
    /// resource strings. The file itself is never opened, so its content is not checked here.
    /// </summary>
    public static bool IsSupportedImageFile(string fileName)
    {
        string extension = System.IO.Path.GetExtension(fileName).ToUpper();
        if (extension != ResourceLookup.GetResourceString(84545) && extension != ResourceLookup.GetResourceString(84554) && extension != ResourceLookup.GetResourceString(84567) && extension != ResourceLookup.GetResourceString(84561) && extension != ResourceLookup.GetResourceString(84570) && extension != ResourceLookup.GetResourceString(84583))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// JPG is not tested by name, so it shares the final fallback string with any value not listed
    /// above.
    /// </summary>
    public static string GetImageTypeLabel(ImageType imageType)
    {
        if (imageType == ImageType.AUTO)
        {
            return ResourceLookup.GetResourceString(84576);
        }
        if (imageType == ImageType.GIF)
        {
            return ResourceLookup.GetResourceString(84589);
        }
        if (imageType == ImageType.PNG)
        {
            return ResourceLookup.GetResourceString(84585);
        }
        if (imageType == ImageType.BMP)
        {
            return ResourceLookup.GetResourceString(84597);
        }
        if (imageType == ImageType.WMF)
        {
            return ResourceLookup.GetResourceString(84593);
        }
        return ResourceLookup.GetResourceString(84605);
    }

    /// <summary>
    /// ExportImages appends the returned string directly after the base name, lower-cased, in the
    /// same place where AUTO uses the dotted result of Path.GetExtension.
    /// </summary>
    public static string GetImageTypeExtension(ImageType imageType)
    {
        if (imageType == ImageType.GIF)
        {
            return ResourceLookup.GetResourceString(84601);
        }
        if (imageType == ImageType.JPG)
        {
            return ResourceLookup.GetResourceString(84482);
        }
        if (imageType == ImageType.BMP)
        {
            return ResourceLookup.GetResourceString(84495);
        }
        if (imageType == ImageType.WMF)
        {
            return ResourceLookup.GetResourceString(84488);
        }
        // PNG, AUTO and any other value all get this extension.
        return ResourceLookup.GetResourceString(84501);
    }

    /// <summary>
    /// A missing folder is silently ignored, and only top-level files are scanned.
    /// </summary>
    public static void ConvertFolderToGif(string folder)
    {
        if (System.IO.Directory.Exists(folder))
        {
            string[] array = System.IO.Directory.GetFiles(folder);
            // Sources are collected here and deleted only after the loop. Each one is added only
            // after its GIF was saved and its Image disposed, because Image.FromFile keeps the
            // file locked until disposal.
            ArrayList arrayList = new ArrayList();
            for (int num = 0; num < array.Length; num++)
            {
                string text = array[num];
                // Files that already have the GIF extension, or are no image, are neither converted
                // nor deleted.
                if (IsSupportedImageFile(text) && System.IO.Path.GetExtension(text).ToLower() != ResourceLookup.GetResourceString(84510))
                {
                    // If loading or saving throws, the exception leaves the method before the
                    // delete loop, so no original is removed, not even those already converted.
                    System.Drawing.Image image = System.Drawing.Image.FromFile(text);
                    string directoryName = System.IO.Path.GetDirectoryName(text);
                    char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
                    string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(text);
                    // The output keeps the directory and base name and takes the same resource
                    // extension tested above, so a later run skips the new file.
                    string filename = directoryName + directorySeparatorChar + fileNameWithoutExtension + ResourceLookup.GetResourceString(84510);
                    image.Save(filename, ImageFormat.Gif);
                    image.Dispose();
                    arrayList.Add(text);
                }
            }
            foreach (string item in arrayList)
            {
                System.IO.File.Delete(item);
            }
        }
    }

    /// <summary>
    /// Unlike the folder version, the source file is kept and no supported-type check is made. A
    /// missing file or one that already has the tested extension is ignored.
    /// </summary>
    public static void ConvertToGif(string fileName)
    {
        if (System.IO.File.Exists(fileName) && System.IO.Path.GetExtension(fileName).ToLower() != ResourceLookup.GetResourceString(84507))
        {
            System.Drawing.Image image = System.Drawing.Image.FromFile(fileName);
            string directoryName = System.IO.Path.GetDirectoryName(fileName);
            string path = directoryName + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(fileName) + ResourceLookup.GetResourceString(84507);
            image.Save(path, ImageFormat.Gif);
            image.Dispose();
        }
    }

    /// <summary>
    /// Follows the same pattern as ConvertToGif with the Wmf format, and the source file is left in
    /// place.
    /// </summary>
    public static void ConvertToWmf(string fileName)
    {
        if (System.IO.File.Exists(fileName) && System.IO.Path.GetExtension(fileName).ToLower() != ResourceLookup.GetResourceString(84516))
        {
            System.Drawing.Image image = System.Drawing.Image.FromFile(fileName);
            string directoryName = System.IO.Path.GetDirectoryName(fileName);
            string filename = directoryName + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(fileName) + ResourceLookup.GetResourceString(84513);
            image.Save(filename, ImageFormat.Wmf);
            image.Dispose();
        }
    }

    /// <summary>
    /// Replaces files in two passes. The first pass writes each resized image to a temporary name,
    /// and the second swaps it over the original. Writing to a different name first is needed
    /// because the source stream is still open while the result is saved. Quality only affects
    /// entries whose Format takes the JPEG branch.
    /// </summary>
    public static void ResizeAndSaveImages(string folder, ArrayList images, int quality)
    {
        for (int num = 0; num < images.Count; num++)
        {
            ImageInfo imageInfo = (ImageInfo)images[num];
            // The temporary path is the folder, the base name, a resource-string infix and the
            // original extension: Name "a.png" gives "a" + infix + ".png" in that folder.
            string value = folder + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(imageInfo.Name) + ResourceLookup.GetResourceString(84522) + System.IO.Path.GetExtension(imageInfo.Name);
            string path = folder + System.IO.Path.DirectorySeparatorChar + imageInfo.Name;
            try
            {
                using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open))
                {
                    // The cast expects the decoded image to be a Bitmap. A failed cast, like any
                    // other exception in this block, is handled by the catch below.
                    Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(fileStream);
                    // The target size is the entry's recorded Width and Height, and ResizeImage
                    // raises values that are zero or less to 1.
                    System.Drawing.Image image = ResizeImage(bitmap, new System.Drawing.Size(imageInfo.Width, imageInfo.Height));
                    if (imageInfo.Format == ImageFormat.Jpeg)
                    {
                        EncoderParameters encoderParameters = new EncoderParameters(1);
                        // The Quality encoder parameter takes a long, and JPEG uses values from 0
                        // to 100.
                        encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                        ImageCodecInfo encoder = GetImageCodec(ImageFormat.Jpeg);
                        image.Save(value, encoder, encoderParameters);
                    }
                    else
                    {
                        image.Save(value, imageInfo.Format);
                    }
                    image.Dispose();
                    bitmap.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                // The failure is logged with the source path. If no temporary file exists, the
                // original is copied to the temporary name, so the second pass swaps in identical
                // content.
                ErrorLogger.LogToFile(ex.Message + ResourceLookup.GetResourceString(84535) + path);
                if (!System.IO.File.Exists(value) && System.IO.File.Exists(path))
                {
                    System.IO.File.Copy(path, value);
                }
            }
        }

        // Second pass: delete each original that has a temporary copy, then rename the copy into
        // its place. An entry with no temporary copy keeps its original.
        for (int i = 0; i < images.Count; i++)
        {
            ImageInfo imageInfo2 = (ImageInfo)images[i];
            string value2 = folder + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(imageInfo2.Name) + ResourceLookup.GetResourceString(84522) + System.IO.Path.GetExtension(imageInfo2.Name);
            string path2 = folder + System.IO.Path.DirectorySeparatorChar + imageInfo2.Name;
            if (System.IO.File.Exists(path2) && System.IO.File.Exists(value2))
            {
                System.IO.File.Delete(path2);
            }
            // Whenever a temporary file exists, the original has just been deleted above, so the
            // move does not collide with an existing file.
            if (System.IO.File.Exists(value2))
            {
                System.IO.File.Move(value2, path2);
            }
        }
    }

    /// <summary>
    /// Stretches the whole source onto a new Bitmap of exactly the given size and ignores the
    /// aspect ratio. For example, a 0×50 request becomes 1×50. The caller owns and disposes the
    /// returned bitmap, and the input image is not disposed.
    /// </summary>
    public static System.Drawing.Image ResizeImage(System.Drawing.Image image, System.Drawing.Size size)
    {
        // Size is a struct passed by value, so clamping here does not change the caller's value,
        // and Bitmap cannot be created with zero or negative dimensions.
        if (size.Width <= 0)
        {
            size.Width = 1;
        }
        if (size.Height <= 0)
        {
            size.Height = 1;
        }
        Bitmap bitmap = new Bitmap(size.Width, size.Height);
        System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
        try
        {
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.DrawImage(image, 0, 0, bitmap.Width, bitmap.Height);
        }
        finally
        {
            if (graphics != null)
            {
                graphics.Dispose();
            }
        }
        return bitmap;
    }

    /// <summary>
    /// Scans the installed encoders in order and matches on the format GUID. The first match is
    /// returned, and null is returned when nothing matches.
    /// </summary>
    public static ImageCodecInfo GetImageCodec(ImageFormat format)
    {
        ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
        for (int i = 0; i < imageEncoders.Length; i++)
        {
            ImageCodecInfo imageCodecInfo = imageEncoders[i];
            if (imageCodecInfo.FormatID.Equals(format.Guid))
            {
                return imageCodecInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Numbered export: files are named baseName plus a resource suffix plus a running number. No
    /// image list is passed, so the resize step never runs.
    /// </summary>
    public static void QueueImageConversion(string sourcePath, string targetFolder, string baseName, ImageType imageType, int quality, int maxSize, bool resize, bool overwrite)
    {
        ExportImages(sourcePath, targetFolder, baseName, imageType, quality, maxSize, resize, baseName + ResourceLookup.GetResourceString(84542), ExportSettings.NUMBERING, overwrite, null);
    }

    /// <summary>
    /// Named export: each file keeps its own base name, and the given list drives the resize step
    /// after export.
    /// </summary>
    public static void QueueImageConversionWithList(string sourcePath, string targetFolder, string baseName, ImageType imageType, int quality, int maxSize, bool resize, bool overwrite, ArrayList images)
    {
        ExportImages(sourcePath, targetFolder, baseName, imageType, quality, maxSize, resize, ResourceLookup.GetResourceString(84538), ExportSettings.NAMING, overwrite, images);
    }

    /// <summary>
    /// Moves every image of sourceFolder into targetFolder in the chosen format: NUMBERING names
    /// them prefix plus a running number from 1, NAMING keeps each image's own name. Images wider
    /// than maxSize are scaled down; with resize, the listed images are then brought to their
    /// recorded size. An existing target is only replaced when overwrite is set.
    /// </summary>
    private static void ExportImages(string sourceFolder, string targetFolder, string baseName, ImageType imageType, int quality, int maxSize, bool resize, string prefix, ExportSettings mode, bool overwrite, ArrayList images)
    {
        // A missing source folder returns before the target folder is created.
        if (!System.IO.Directory.Exists(sourceFolder))
        {
            return;
        }
        // CreateDirectory does nothing when the folder already exists.
        System.IO.Directory.CreateDirectory(targetFolder);
        ArrayList listed = new ArrayList();
        string[] files = System.IO.Directory.GetFiles(sourceFolder);
        for (int num = 0; num < files.Length; num++)
        {
            string file = files[num];
            // The number follows the array index. With prefix "P", the third file in GetFiles
            // order gives "P3", and a skipped file still uses up its number.
            string name = mode == ExportSettings.NUMBERING ? prefix + (num + 1).ToString() : System.IO.Path.GetFileNameWithoutExtension(file);
            string extension = imageType == ImageType.AUTO ? System.IO.Path.GetExtension(file) : GetImageTypeExtension(imageType);
            string target = targetFolder + System.IO.Path.DirectorySeparatorChar + name + extension.ToLower();
            // This is true when the target resolves to the source file itself, ignoring case. Such
            // a file is never skipped, copied or deleted, so overwrite does not matter for it.
            bool sameFile = string.Equals(System.IO.Path.GetFullPath(target), System.IO.Path.GetFullPath(file), StringComparison.OrdinalIgnoreCase);
            if (System.IO.File.Exists(target) && !sameFile && !overwrite)
            {
                continue;
            }
            Bitmap bitmap;
            // The pixels are copied into a new Bitmap inside using, so the lock that FromFile
            // holds is released before the source is overwritten or deleted.
            using (System.Drawing.Image source = System.Drawing.Image.FromFile(file))
            {
                bitmap = new Bitmap(source);
            }
            // A maxSize of zero or less disables scaling, and only the width is compared with it.
            bool scale = maxSize > 0 && bitmap.Width > maxSize;
            // AUTO without scaling copies the file's bytes unchanged instead of encoding them
            // again.
            if (imageType == ImageType.AUTO && !scale)
            {
                bitmap.Dispose();
                if (!sameFile)
                {
                    System.IO.File.Copy(file, target, true);
                }
            }
            else
            {
                if (scale)
                {
                    // The height keeps the aspect ratio through integer arithmetic: a 1000×750
                    // image with maxSize 400 becomes 400×300, since 750*400/1000 = 300.
                    Bitmap scaled = (Bitmap)ResizeImage(bitmap, new System.Drawing.Size(maxSize, bitmap.Height * maxSize / bitmap.Width));
                    bitmap.Dispose();
                    bitmap = scaled;
                }
                // Formats without transparency get a white background instead of black.
                if (imageType == ImageType.JPG || imageType == ImageType.BMP)
                {
                    Bitmap flat = FlattenOnWhiteBackground(bitmap);
                    bitmap.Dispose();
                    bitmap = flat;
                }
                // With AUTO this reaches the save at the end of SaveImage that uses no format
                // argument, because keepFormat is true.
                SaveImage(imageType, quality, extension, target, true, bitmap, false);
                bitmap.Dispose();
            }
            // Deleting the source once its target is written turns the export into a move, and
            // sameFile keeps the result from being deleted.
            if (!sameFile)
            {
                System.IO.File.Delete(file);
            }
            // Entries match when the source's base name is a prefix of the entry Name, and the
            // first match in list order wins. For example, a source "img1" matches an entry
            // "img10.png" if that entry comes first.
            if (resize && images != null && HasImageWithPrefix(System.IO.Path.GetFileNameWithoutExtension(file), images))
            {
                ImageInfo info = FindImageByPrefix(System.IO.Path.GetFileNameWithoutExtension(file), images);
                // The entry is updated in place with the exported file name and its saved format.
                // ResizeAndSaveImages uses these for its paths and its choice of encoder.
                info.Name = System.IO.Path.GetFileName(target);
                // The target is reopened only to read RawFormat, and using releases the file
                // before the resize pass replaces it.
                using (System.Drawing.Image saved = System.Drawing.Image.FromFile(target))
                {
                    info.Format = saved.RawFormat;
                }
                listed.Add(info);
            }
        }
        // Resizing runs once, after every file is exported, so every listed target exists by then.
        if (listed.Count > 0)
        {
            ResizeAndSaveImages(targetFolder, listed, quality);
        }
    }

    /// <summary>
    /// Uses the same test as FindImageByPrefix, so whenever this returns true that method returns a
    /// non-null entry. String.StartsWith(string) compares with the current culture and is
    /// case-sensitive.
    /// </summary>
    private static bool HasImageWithPrefix(string prefix, ArrayList images)
    {
        foreach (ImageInfo imageInfo in images)
        {
            if (imageInfo.Name.StartsWith(prefix))
            {
                return true;
            }
        }
        return false;
    }

    private static ImageInfo FindImageByPrefix(string prefix, ArrayList images)
    {
        foreach (ImageInfo imageInfo in images)
        {
            if (imageInfo.Name.StartsWith(prefix))
            {
                return imageInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Writes the bitmap in the format chosen by imageType and does not dispose it. The directory
    /// and base name come from path, and only the extension is replaced.
    /// </summary>
    public static void SaveImage(ImageType imageType, int quality, string extension, string path, bool keepFormat, Bitmap bitmap, bool compressAsJpeg)
    {
        string directoryName = System.IO.Path.GetDirectoryName(path);
        char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
        string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(path);
        string text = directoryName + directorySeparatorChar + fileNameWithoutExtension;
        // The output path keeps the source directory and base name. With AUTO,
        // "Pic.PNG" becomes "Pic.png". Otherwise the given extension is appended in lower case.
        if (imageType == ImageType.AUTO)
        {
            text += System.IO.Path.GetExtension(path).ToLower();
        }
        else
        {
            text += extension.ToLower();
        }
        if (imageType == ImageType.GIF)
        {
            bitmap.Save(text, ImageFormat.Gif);
            return;
        }
        if (imageType == ImageType.JPG)
        {
            // Uses the same quality encoding as the JPEG branch of ResizeAndSaveImages.
            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
            ImageCodecInfo encoder = GetImageCodec(ImageFormat.Jpeg);
            bitmap.Save(text, encoder, encoderParameters);
            return;
        }
        if (imageType == ImageType.WMF)
        {
            bitmap.Save(text, ImageFormat.Wmf);
            return;
        }
        if (imageType == ImageType.BMP)
        {
            bitmap.Save(text, ImageFormat.Bmp);
            return;
        }
        if (imageType == ImageType.PNG)
        {
            bitmap.Save(text, ImageFormat.Png);
            return;
        }
        // AUTO, or any unlisted type, reaches this point. If neither flag is set,
        // nothing is written. compressAsJpeg wins over keepFormat.
        if (keepFormat | compressAsJpeg)
        {
            if (compressAsJpeg)
            {
                EncoderParameters encoderParameters = new EncoderParameters(1);
                encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                ImageCodecInfo encoder = GetImageCodec(ImageFormat.Jpeg);
                bitmap.Save(text, encoder, encoderParameters);
            }
            else
            {
                // Image.Save with only a file name writes the image in its RawFormat.
                bitmap.Save(text);
            }
        }
    }

    /// <summary>
    /// Fills a new bitmap with white and draws the source over it, so transparent pixels end up
    /// white. The pixel format comes from a constant table. The source is left untouched, and the
    /// caller disposes both bitmaps.
    /// </summary>
    private static Bitmap FlattenOnWhiteBackground(Bitmap source)
    {
        Bitmap bitmap = new Bitmap(source.Width, source.Height, (PixelFormat)ConstantTables.GetInt(513));
        System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
        try
        {
            graphics.FillRectangle(Brushes.White, 0, 0, source.Width, source.Height);
            graphics.DrawImage(source, 0, 0, source.Width, source.Height);
            // Flush pushes any pending drawing to the bitmap before the Graphics is disposed.
            graphics.Flush();
        }
        finally
        {
            if (graphics != null)
            {
                graphics.Dispose();
            }
        }
        return bitmap;
    }
}
