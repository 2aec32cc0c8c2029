/*
 * Static helpers that classify a path by its lower-cased extension against strings fetched from
 * ResourceLookup, turn a path into a URL, and test whether a file can be opened exclusively or a
 * path is already absolute and normalized. Each classifier compares the extension with a fixed
 * sequence of resource strings and returns true on the first match. The methods share no state and
 * can be called in any order.
 */
using System;
using System.IO;

internal class FileHelpers
{
    /// <summary>
    /// Backslashes become forward slashes before escaping, and the escaped path is appended to a
    /// prefix read from the resources.
    /// </summary>
    public static string ToFileUrl(string path) => ResourceLookup.GetResourceString(84446) + Uri.EscapeUriString(path.Replace(@"\", "/"));

    public static bool IsImageFile(string path)
    {
        string extension = Path.GetExtension(path).ToLower();
        // StartsWith also accepts longer extensions that begin with this resource string, unlike
        // the exact comparisons further down.
        if (extension.StartsWith(ResourceLookup.GetResourceString(84455)))
        {
            return true;
        }
        if (extension.StartsWith(ResourceLookup.GetResourceString(84448)))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84461))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84470))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84467))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84476))
        {
            return true;
        }
        return false;
    }

    public static bool IsArchiveFile(string path)
    {
        string extension = Path.GetExtension(path).ToLower();
        if (extension == ResourceLookup.GetResourceString(84473))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84354))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84367))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84361))
        {
            return true;
        }
        if (extension == ResourceLookup.GetResourceString(84370))
        {
            return true;
        }
        return false;
    }

    public static bool IsDocumentFile(string path)
    {
        string extension = Path.GetExtension(path).ToLower();
        // An empty extension (a path with no dot) or one starting with the first resource string
        // returns true at once; any other extension goes through the checks below.
        if (!extension.StartsWith(ResourceLookup.GetResourceString(84383)) && extension.Length != 0)
        {
            if (extension.StartsWith(ResourceLookup.GetResourceString(84376)))
            {
                return true;
            }
            if (extension == ResourceLookup.GetResourceString(84389))
            {
                return true;
            }
            if (extension == ResourceLookup.GetResourceString(84398))
            {
                return true;
            }
            if (extension == ResourceLookup.GetResourceString(84395))
            {
                return true;
            }
            return false;
        }
        return true;
    }

    public static bool IsFileLocked(string path)
    {
        FileStream fileStream = null;
        try
        {
            // Opening with ReadWrite and FileShare.None throws IOException if another handle holds
            // the file; a missing file throws FileNotFoundException, which derives from
            // IOException, so it is also reported as locked.
            fileStream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        }
        catch (IOException)
        {
            return true;
        }
        finally
        {
            // Closing here keeps the check itself from leaving the file locked.
            if (fileStream != null)
            {
                fileStream.Close();
            }
        }
        return false;
    }

    public static bool IsFullPath(string path)
    {
        try
        {
            // True only when the path already equals its normalized absolute form, e.g.
            // "C:\a\..\b" becomes "C:\b" and gives false; any exception, including one for null,
            // gives false.
            return Path.GetFullPath(path) == path;
        }
        catch
        {
            return false;
        }
    }
}
