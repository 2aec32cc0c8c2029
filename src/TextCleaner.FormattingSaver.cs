/*
 * Rewrites converted HTML for saving: parses option strings into settings, reads the source file
 * with a charset declared inside it, builds the output document and gathers its messages, and
 * rewrites image, hyperlink and file references toward a target folder. Images found on disk can
 * be inlined as Base64 data, after which the files or their folder are deleted, or their pixel
 * sizes can be written into the markup. Most steps apply a pattern looked up from a resource
 * string through Regex.Replace with flags from GetRegexFlags. The class-level settings, owner and
 * PendingChanges are shared state that several methods read and change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using WordCleaner;

public partial class TextCleaner
{
    /// <summary>
    /// Splits the option string on one separator character and acts on each piece that is longer
    /// than five characters after trimming. Shorter pieces and unmatched prefixes are ignored. Only
    /// the first matching prefix counts per piece. If several pieces set EnableScripts, the last
    /// one wins. A null argument leaves settings untouched, and the result is true on every path
    /// shown.
    /// </summary>
    public bool ParseOptions( string options_param )
    {
        if ( options_param != null )
        {
            string[] options = options_param.Split( ( char )ConstantTables.GetInt( 19 ) );

            for ( int i = 0; i < options.Length; i++ )
            {
                string opt = options[ i ];
                string opt_stripped = opt.Trim();
                // Prefix tests run on the lowercased copy, but ParseArgument gets the trimmed text
                // with its case kept.
                string opt_low = opt.Trim().ToLower();

                if ( opt_low.Length > 5 )
                {
                    if ( opt_low.StartsWith( ResourceLookup.GetResourceString( 92743 ) ) )
                    {
                        ParseArgument( opt_stripped );
                    }
                    else if ( opt_low.StartsWith( ResourceLookup.GetResourceString( 92737 ) ) )
                    {
                        settings.EnableScripts = true;
                    }
                    else if ( opt_low.StartsWith( ResourceLookup.GetResourceString( 92767 ) ) )
                    {
                        settings.EnableScripts = false;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Shows all pending messages in one dialog. Nothing is shown when the list is empty.
    /// </summary>
    public void ReportMessages()
    {
        if ( PendingChanges.Count > 0 )
        {
            ErrorReporter.ShowErrorMessage( JoinMessages(), ResourceLookup.GetResourceString( 92778 ), owner );
        }
    }

    /// <summary>
    /// Appends each entry's ToString followed by a separator, so the separator also ends the text:
    /// for entries "a" and "b" the result is "a", sep, "b", sep. An empty list gives string.Empty.
    /// </summary>
    public string JoinMessages()
    {
        if ( PendingChanges.Count > 0 )
        {
            string collected = string.Empty;

            for ( int index = 0; index < PendingChanges.Count; index++ )
            {
                collected = collected + PendingChanges[ index ].ToString() + ResourceLookup.GetResourceString( 92798 );
            }

            return collected;
        }

        return string.Empty;
    }

    /// <summary>
    /// Reads the whole file with the current input encoding. This method changes settings as a side
    /// effect: InputEncoding when layout is preserved, and OutputEncoding when images are exported.
    /// </summary>
    public string ReadSourceFile( string outFile )
    {
        string data_file = File.ReadAllText( outFile, settings.InputEncoding );

        if ( settings.PreserveLayout )
        {
            // The charset is searched for in text decoded with the old encoding, so the
            // declaration must be readable in it. The file is read again only when the found
            // encoding differs, which avoids a second read when they already agree.
            Encoding charset_to_use = DetectEncoding( data_file );

            if ( charset_to_use != null )
            {
                if ( settings.InputEncoding != charset_to_use )
                {
                    settings.InputEncoding = charset_to_use;
                    data_file = File.ReadAllText( outFile, settings.InputEncoding );
                }
            }
        }

        if ( settings.ExportImages )
        {
            if ( settings.PreserveLayout )
            {
                // With layout preserved, InputEncoding already holds any detected charset, so it
                // is copied instead of scanning again.
                settings.OutputEncoding = settings.InputEncoding;
            }
            else
            {
                // Without preserved layout, the original text is scanned. If nothing is found,
                // OutputEncoding keeps its previous value.
                Encoding output_charset = DetectEncoding( data_file );

                if ( output_charset != null )
                {
                    settings.OutputEncoding = output_charset;
                }
            }
        }

        return data_file;
    }

    /// <summary>
    /// Uses two regex passes: the first finds a region of the content, the second runs only on that
    /// matched text and takes its first capture group as the charset name. Every failure returns
    /// null. A missing match or group reports only when owner.ShowMessages is set, while an unknown
    /// charset name always shows an error.
    /// </summary>
    private Encoding DetectEncoding( string content )
    {
        Match match1 = Regex.Match(
                content,
                ResourceLookup.GetResourceString( 92797 ),
                ( RegexOptions )ConstantTables.GetInt( 11 )
            );

        if ( match1.Success )
        {
            Match match2 = Regex.Match(
                    match1.Value,
                    ResourceLookup.GetResourceString( 92727 ),
                    RegexOptions.IgnoreCase
                );

            if ( match2.Success )
            {
                if ( match2.Groups.Count > 1 )
                {
                    string charset = match2.Groups[ 1 ].Value;

                    try
                    {
                        // Encoding.GetEncoding throws ArgumentException for a name it does not
                        // know. That case is caught, reported with the name and the exception
                        // message, and ends in null.
                        return Encoding.GetEncoding( charset );
                    }
                    catch ( ArgumentException ex )
                    {
                        ErrorReporter.ShowErrorMessage( ResourceLookup.GetResourceString( 92877 ) + charset + ResourceLookup.GetResourceString( 92909 ) + ex.Message,
                            MessageCaptions.PrimaryValue, owner );
                    }
                    return null;
                }

                ReportIfFlagged();
            }
            else
            {
                ReportIfFlagged();
            }
        }
        else
        {
            ReportIfFlagged();
        }

        return null;
    }

    /// <summary>
    /// Shared by the three not-found branches of DetectEncoding, so the message is gated on the
    /// owner's ShowMessages flag in one place.
    /// </summary>
    private void ReportIfFlagged()
    {
        if ( owner.ShowMessages )
        {
            ErrorReporter.ShowErrorMessage( ResourceLookup.GetResourceString( 92905 ), MessageCaptions.TertiaryValue, owner );
        }
    }

    /// <summary>
    /// Returns the URL-decoded first capture group when the pattern matches and has one. Otherwise
    /// the path is returned unchanged, so callers always get a usable string.
    /// </summary>
    public static string ExtractGroupValue( string filepath )
    {
        Match match = Regex.Match( filepath, ResourceLookup.GetResourceString( 93051 ), ( RegexOptions )ConstantTables.GetInt( 11 ) );

        if ( match.Success &&
             match.Groups.Count > 1 )
        {
            return HttpUtility.UrlDecode( match.Groups[ 1 ].Value );
        }
        return filepath;
    }

    /// <summary>
    /// BuildHtmlDocument fills newHTML through ref with message text while returning the cleaned
    /// document. HTML5 output forces that doctype mode, and every other type uses Auto.
    /// </summary>
    public string ConvertDocument( string html, OutputType convert_to_type )
    {
        string newHTML = "";
        string cleaned;

        if ( convert_to_type == OutputType.HTML5 )
        {
            cleaned = HtmlCleaner.BuildHtmlDocument( html, settings, HtmlCleaner.DocTypeMode.Html5, ref newHTML );
        }
        else
        {
            cleaned = HtmlCleaner.BuildHtmlDocument( html, settings, HtmlCleaner.DocTypeMode.Auto, ref newHTML );
        }

        // Messages from earlier calls are dropped here, so after this call PendingChanges holds at
        // most this conversion's text.
        PendingChanges.Clear();

        // Text that is only whitespace counts as no message, so no dialog appears for it.
        if ( newHTML.Trim().Length > 0 )
        {
            PendingChanges.Add( newHTML );
            ErrorReporter.ShowErrorMessage( JoinMessages(), MessageCaptions.PrimaryValue, owner );
        }

        return cleaned;
    }

    /// <summary>
    /// The folder name is URL-path encoded before it goes into the replacement. For a type other
    /// than AUTO, the lowercased enum name is appended after the folder text.
    /// </summary>
    public string RewriteImageUrls( string output_string, string subfolder_name, ImageType imgType )
    {
        string encoded_folder_name = HttpUtility.UrlPathEncode( subfolder_name );

        if ( imgType == ImageType.AUTO )
        {
            output_string = Regex.Replace(
                    output_string,
                    ResourceLookup.GetResourceString( 92959 ),
                    ResourceLookup.GetResourceString( 92986 ) + encoded_folder_name + ResourceLookup.GetResourceString( 93124 ),
                    GetRegexFlags()
                );
        }
        else
        {
            output_string = Regex.Replace(
                    output_string,
                    ResourceLookup.GetResourceString( 93120 ),
                    ResourceLookup.GetResourceString( 92986 ) + encoded_folder_name + ResourceLookup.GetResourceString( 93124 ) +
                    imgType.ToString().ToLower(), GetRegexFlags()
                );
        }

        return output_string;
    }

    /// <summary>
    /// The replacement always uses the URL-path-encoded image name. The pattern looks for the
    /// encoded form only for HTML5 output and for the raw name otherwise, to match how each output
    /// type wrote the name. Both inserted names are Regex.Escaped, so characters such as '.' match
    /// literally.
    /// </summary>
    public string RewriteDocumentLinks( string html, string img_name, string sub_folder_in_root, ImageType imgType, string rel_up_to_root_folder, OutputType outputType )
    {
        string NEWword = HttpUtility.UrlPathEncode( img_name );
        string OLDword = img_name;

        if ( outputType == OutputType.HTML5 )
        {
            OLDword = HttpUtility.UrlPathEncode( img_name );
        }

        if ( imgType == ImageType.AUTO )
        {
            string[] input =
            {
                ResourceLookup.GetResourceString( 93168 ),
                Regex.Escape( OLDword ),
                ResourceLookup.GetResourceString( 93075 ),
                Regex.Escape( rel_up_to_root_folder ),
                ResourceLookup.GetResourceString( 93095 )
            };
            string pattern = string.Concat( input );
            string[] strArray2 =
            {
                ResourceLookup.GetResourceString( 93089 ),
                sub_folder_in_root,
                ResourceLookup.GetResourceString( 93110 ),
                NEWword,
                ResourceLookup.GetResourceString( 93108 )
            };
            string replacement = string.Concat( strArray2 );
            html = Regex.Replace( html, pattern, replacement, GetRegexFlags() );
        }
        else
        {
            // Same as the AUTO branch, except that the pattern tail differs and the lowercased
            // type name is appended to the replacement.
            string[] input =
            {
                ResourceLookup.GetResourceString( 93168 ),
                Regex.Escape( OLDword ),
                ResourceLookup.GetResourceString( 93075 ),
                Regex.Escape( rel_up_to_root_folder ),
                ResourceLookup.GetResourceString( 93119 )
            };
            string pattern = string.Concat( input );
            string[] strArray2 =
            {
                ResourceLookup.GetResourceString( 93089 ),
                sub_folder_in_root,
                ResourceLookup.GetResourceString( 93110 ),
                NEWword,
                ResourceLookup.GetResourceString( 93108 ),
                imgType.ToString().ToLower()
            };
            string replacement = string.Concat( strArray2 );
            html = Regex.Replace( html, pattern, replacement, GetRegexFlags() );
        }

        return html;
    }

    /// <summary>
    /// Builds a pattern from fixed pieces around the escaped link name and relative root path, then
    /// points matches at sub_folder_in_root. Unlike the image rewrites, the folder is inserted
    /// without encoding.
    /// </summary>
    public string RewriteHyperlinks( string html, string link_name, string sub_folder_in_root, ImageType imgType, string rel_up_to_root_folder )
    {
        if ( imgType == ImageType.AUTO )
        {
            string[] input =
            {
                ResourceLookup.GetResourceString( 93258 ),
                Regex.Escape( link_name ),
                ResourceLookup.GetResourceString( 93293 ),
                Regex.Escape( rel_up_to_root_folder ),
                ResourceLookup.GetResourceString( 93297 )
            };
            html = Regex.Replace(
                    html,
                    string.Concat( input ),
                    ResourceLookup.GetResourceString( 93307 ) + sub_folder_in_root + ResourceLookup.GetResourceString( 93184 ),
                    GetRegexFlags()
                );
        }
        else
        {
            string[] input =
            {
                ResourceLookup.GetResourceString( 93258 ),
                Regex.Escape( link_name ),
                ResourceLookup.GetResourceString( 93293 ),
                Regex.Escape( rel_up_to_root_folder ),
                ResourceLookup.GetResourceString( 93195 )
            };
            html = Regex.Replace(
                    html,
                    string.Concat( input ),
                    ResourceLookup.GetResourceString( 93307 ) + sub_folder_in_root + ResourceLookup.GetResourceString( 93184 ) +
                    imgType.ToString().ToLower(),
                    GetRegexFlags()
                );
        }

        return html;
    }

    /// <summary>
    /// Runs in two passes: a fixed replacement for text anchored on the escaped name, then a pass
    /// over the whole document in which each match has one character swapped for another by
    /// ReplaceCharsInMatch.
    /// </summary>
    public string ReplaceWithEvaluator( string html, string name )
    {
        html = Regex.Replace(
                html,
                ResourceLookup.GetResourceString( 93222 ) + Regex.Escape( name ),
                ResourceLookup.GetResourceString( 93247 ),
                GetRegexFlags()
            );

        MatchEvaluator evaluator = new MatchEvaluator( ReplaceCharsInMatch );
        html = Regex.Replace( html, ResourceLookup.GetResourceString( 93381 ), evaluator, GetRegexFlags() );

        return html;
    }

    /// <summary>
    /// Changes only the characters inside the matched text. The rest of the document is left as is.
    /// </summary>
    private string ReplaceCharsInMatch( Match match )
    {
        return match.Value.Replace( ( char )ConstantTables.GetInt( 342 ), ( char )ConstantTables.GetInt( 273 ) );
    }

    /// <summary>
    /// Uses HttpUtility.UrlEncode rather than UrlPathEncode, so '/' in the folder is encoded too
    /// and spaces become '+'.
    /// </summary>
    public string RewriteFileLinks( string html, string link_name, string sub_folder_in_root, ImageType imgType, string rel_up_to_root_folder )
    {
        string encoded_folder = HttpUtility.UrlEncode( sub_folder_in_root );

        if ( imgType == ImageType.AUTO )
        {
            string[] input =
            {
                ResourceLookup.GetResourceString( 93410 ),
                Regex.Escape( link_name ),
                ResourceLookup.GetResourceString( 93317 ),
                Regex.Escape( rel_up_to_root_folder ),
                ResourceLookup.GetResourceString( 93321 )
            };
            html = Regex.Replace(
                    html,
                    string.Concat( input ),
                    ResourceLookup.GetResourceString( 93328 ) + encoded_folder + ResourceLookup.GetResourceString( 93337 ),
                    GetRegexFlags()
                );
        }
        else
        {
            string[] input =
            {
                ResourceLookup.GetResourceString( 93410 ),
                Regex.Escape( link_name ),
                ResourceLookup.GetResourceString( 93317 ),
                Regex.Escape( rel_up_to_root_folder ),
                ResourceLookup.GetResourceString( 93344 )
            };
            html = Regex.Replace(
                    html,
                    string.Concat( input ),
                    ResourceLookup.GetResourceString( 93328 ) + encoded_folder + ResourceLookup.GetResourceString( 93337 ) +
                    imgType.ToString().ToLower(),
                    GetRegexFlags()
                );
        }

        return html;
    }

    /// <summary>
    /// Inlines every supported image in the folder as Base64 and then deletes the whole folder
    /// recursively, including any file that was not inlined. The name parameter is not read.
    /// </summary>
    public string InlineImagesFromFolder( string html, string folder, string name )
    {
        string base64 = null;

        if ( Directory.Exists( folder ) )
        {
            string[] files = Directory.GetFiles( folder, ResourceLookup.GetResourceString( 93372 ) );

            for ( int i = 0; i < files.Length; i++ )
            {
                string file = files[ i ];

                if ( ImageConverter.IsSupportedImageFile( Path.GetExtension( file ) ) )
                {
                    string extension = Path.GetExtension( file );
                    // Removes the leading dot and lowercases, for example ".PNG" gives "png" for
                    // the data text.
                    extension = extension.Substring( 1, extension.Length - 1 ).ToLower();
                    base64 = Convert.ToBase64String( File.ReadAllBytes( file ) );

                    html = Regex.Replace(
                            html,
                            string.Concat( ResourceLookup.GetResourceString( 93509 ), Regex.Escape( Path.GetFileName( file ) ) ),
                            string.Concat( ResourceLookup.GetResourceString( 93527 ), extension, ResourceLookup.GetResourceString( 93540 ), base64 ),
                            GetRegexFlags()
                        );
                }
            }

            // Runs only after the loop, so every file is read before removal. This happens even
            // when no reference in the HTML matched.
            Directory.Delete( folder, true );
        }

        return html;
    }

    /// <summary>
    /// Like InlineImagesFromFolder, but only for files starting with prefix. It matches the
    /// URL-path-encoded file name, deletes each file once it is inlined, and removes the folder
    /// only when it is left empty.
    /// </summary>
    public string CleanupFolder( string html, string folder, string name, string prefix, OutputType outputType )
    {
        string base64 = null;
        string file_name = null;
        string pattern = null;

        if ( Directory.Exists( folder ) )
        {
            string[] files = Directory.GetFiles( folder, string.Concat( prefix, ResourceLookup.GetResourceString( 93549 ) ) );

            for ( int i = 0; i < files.Length; i++ )
            {
                string file = files[ i ];

                if ( ImageConverter.IsSupportedImageFile( Path.GetExtension( file ) ) )
                {
                    string extension = Path.GetExtension( file );
                    extension = extension.Substring( 1, extension.Length - 1 ).ToLower();
                    base64 = Convert.ToBase64String( File.ReadAllBytes( file ) );
                    // Encoding comes before escaping, so the pattern matches references written in
                    // encoded form, such as a space as %20.
                    file_name = HttpUtility.UrlPathEncode( Path.GetFileName( file ) );
                    pattern = string.Concat( ResourceLookup.GetResourceString( 93545 ), Regex.Escape( file_name ), ResourceLookup.GetResourceString( 93563 ) );

                    string[] replacement =
                    {
                        ResourceLookup.GetResourceString( 93561 ),
                        extension,
                        ResourceLookup.GetResourceString( 93462 ),
                        base64,
                        ResourceLookup.GetResourceString( 93563 )
                    };
                    html = Regex.Replace( html, pattern, string.Concat( replacement ), GetRegexFlags() );

                    // Deleting here means a second call will not inline the same image again.
                    File.Delete( file );
                }
            }

            // Directory.Delete with recursive false throws on a folder that is not empty. Both
            // checks keep the folder when unsupported files or subfolders remain.
            if ( Directory.GetFiles( folder ).Length == 0 )
            {
                if ( Directory.GetDirectories( folder ).Length == 0 )
                {
                    Directory.Delete( folder, false );
                }
            }
        }

        return html;
    }

    /// <summary>
    /// Writes each supported image's pixel height and width into the markup around references to
    /// its file name. Image.FromFile keeps the file open, so the Dispose call after the two
    /// replacements is what releases it.
    /// </summary>
    public string SetImageDimensions( string html, string folder, string prefix )
    {
        if ( Directory.Exists( folder ) )
        {
            string[] files = Directory.GetFiles( folder, prefix + ResourceLookup.GetResourceString( 93471 ) );

            for ( int i = 0; i < files.Length; i++ )
            {
                string file = files[ i ];

                if ( ImageConverter.IsSupportedImageFile( Path.GetExtension( file ) ) )
                {
                    Image image = Image.FromFile( file );

                    string heightPattern = ResourceLookup.GetResourceString( 93467 ) + Regex.Escape( Path.GetFileName( file ) ) + ResourceLookup.GetResourceString( 93503 );
                    html = Regex.Replace(
                            html,
                            heightPattern,
                            ResourceLookup.GetResourceString( 93647 ) + image.Height.ToString() + ResourceLookup.GetResourceString( 93633 ),
                            GetRegexFlags()
                        );

                    string widthPattern = ResourceLookup.GetResourceString( 93467 ) + Regex.Escape( Path.GetFileName( file ) ) + ResourceLookup.GetResourceString( 93503 );
                    html = Regex.Replace(
                            html,
                            widthPattern,
                            ResourceLookup.GetResourceString( 93498 ) + image.Width.ToString() + ResourceLookup.GetResourceString( 93633 ),
                            GetRegexFlags()
                        );

                    image.Dispose();
                }
            }
        }

        return html;
    }

    /// <summary>
    /// Same shape as RewriteImageUrls, but it inserts the URL-path-encoded relative root path
    /// instead of a subfolder name.
    /// </summary>
    public string RewriteImagePaths( string html, string name, string rel_up_to_root_folder, ImageType imgType )
    {
        string HREFpath = HttpUtility.UrlPathEncode( rel_up_to_root_folder );

        if ( imgType == ImageType.AUTO )
        {
            html = Regex.Replace(
                    html,
                    ResourceLookup.GetResourceString( 93651 ),
                    ResourceLookup.GetResourceString( 93683 ) + HREFpath + ResourceLookup.GetResourceString( 93693 ),
                    GetRegexFlags()
                );
        }
        else
        {
            html = Regex.Replace(
                    html,
                    ResourceLookup.GetResourceString( 93688 ),
                    ResourceLookup.GetResourceString( 93683 ) + HREFpath + ResourceLookup.GetResourceString( 93693 ) + imgType.ToString().ToLower(),
                    GetRegexFlags()
                );
        }

        return html;
    }

    /// <summary>
    /// Replaces each fixed placeholder in turn, then one placeholder per custom field. Later
    /// patterns see the text produced by earlier ones, so a substituted value that matches a later
    /// placeholder gets replaced as well. Values pass through ReplaceSeparator, and '$' sequences
    /// in them are read as Regex substitutions.
    /// </summary>
    private string ApplyReplacements( string text )
    {
        string result = text;

        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93716 ), ReplaceSeparator( Replacements.Title ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93777 ), ReplaceSeparator( Replacements.Author ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93711 ), ReplaceSeparator( Replacements.Subject ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93810 ), ReplaceSeparator( Replacements.Keywords ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93724 ), ReplaceSeparator( Replacements.Category ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93731 ), ReplaceSeparator( Replacements.Template ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93774 ), ReplaceSeparator( Replacements.CreatedAt ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93631 ), ReplaceSeparator( Replacements.ModifiedAt ), GetRegexFlags() );
        // Revision is not a string, so it is turned into text before separator replacement.
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93802 ), ReplaceSeparator( Replacements.Revision.ToString() ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93799 ), ReplaceSeparator( Replacements.Output ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93608 ), ReplaceSeparator( Replacements.Header ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93744 ), ReplaceSeparator( Replacements.Footer ), GetRegexFlags() );
        result = Regex.Replace( result, ResourceLookup.GetResourceString( 93817 ), ReplaceSeparator( Replacements.Prefix ), GetRegexFlags() );

        // The key is wrapped in the same delimiter on both sides. It is not escaped, so any regex
        // metacharacters in it act as pattern syntax.
        foreach ( DictionaryEntry entry in Replacements.CustomFields )
        {
            result = Regex.Replace(
                    result,
                    ResourceLookup.GetResourceString( 93894 ) + entry.Key.ToString() + ResourceLookup.GetResourceString( 93894 ),
                    ReplaceSeparator( entry.Value.ToString() ),
                    GetRegexFlags()
                );
        }

        return result;
    }

    /// <summary>
    /// Swaps one fixed substring for another in a single value before it is substituted.
    /// </summary>
    private string ReplaceSeparator( string value )
    {
        return value.Replace( ResourceLookup.GetResourceString( 93892 ), ResourceLookup.GetResourceString( 93890 ) );
    }
}
