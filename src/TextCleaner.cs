/*
 * Runs an HTML string through a fixed chain of cleanup passes, each steered by the settings
 * object: ApplyWordActions first, then ApplyOutputFormatting (which calls CleanHtml and, on
 * request, ConvertDocument), then optional rule text, then EnsureLeadingHeader. Most branches
 * compare settings fields with integers from ConstantTables, and most regex patterns come from
 * ResourceLookup, so the exact edits depend on those tables. Depending on CssPlacement, several
 * passes write to the file at CssFilePath and leave the string as it is. Small helpers read a
 * settings file and probe its text for markers to choose an output type, an encoding or a switch
 * state.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

public partial class TextCleaner
{
	/// <summary>
	/// Chooses which CleanHtml branch runs when ExportTemplate is zero: true runs the style-block
	/// and linked-stylesheet handling, false runs the long series of regex replacements.
	/// </summary>
	public bool IsConservative = false;

	/// <summary>
	/// Built once when the type loads; index it by (int)CleanupAction, as GetActionName does.
	/// </summary>
	public static string[] ActionNames = TextCleaner.NamesInValueOrder(typeof(CleanupAction));

	public static string[] AttributeNames = TextCleaner.NamesInValueOrder(typeof(ArgumentKind));

	public const string On = "ON";

	public const string Off = "OFF";

	public const string Txt = "TXT";

	public const string WcPageSplit = "WCPAGESPLIT";

	public const string ReplaceRegexpText = "replace_regexp_text";

	public const string ReplaceRegexpTextCount = "replace_regexp_text_count";

	public const string ReplaceText = "replace_text";

	public const string ReplaceTextCount = "replace_text_count";

	public const string AddHtmlAfterOpeningTag = "add_html_after_opening_tag";

	public const string AddHtmlBeforeOpeningTag = "add_html_before_opening_tag";

	public const string AddTagAttribute = "add_tag_attribute";

	public const string DeleteAttribute = "delete_attribute";

	public const string DeleteAllTagAttributes = "delete_all_tag_attributes";

	public const string DeleteTag = "delete_tag";

	public const string DeleteTagWithContent = "delete_tag_with_content";

	public const string FindAndReplaceRegexpText = "find_and_replace_regexp_text";

	public const string FindAndReplaceRegexpTextCount = "find_and_replace_regexp_text_count";

	public const string AddHtmlAfterClosingTag = "add_html_after_closing_tag";

	public const string AddHtmlBeforeClosingTag = "add_html_before_closing_tag";

	public const string DeleteAllEmptyTags = "delete_all_empty_tags";

	public const string DeleteEmptyTag = "delete_empty_tag";

	public const string ReplaceCssRule = "replace_css_rule";

	public const string DeleteAllCssStylesExcluding = "delete_all_css_styles_excluding";

	public const string SetCustomHeader = "set_custom_header";

	public const string SetCustomFooter = "set_custom_footer";

	/// <summary>
	/// Set for an unlicensed (demo) copy by SetSecurityValues; the batch run then slows down.
	/// </summary>
	public static bool superGridMode;

	/// <summary>
	/// Read by every pass; when passed to a constructor it is the caller's own object, so
	/// TryLoadSource's writes to TempFolderPrefix and LastOutputFile are visible to the caller.
	/// </summary>
	private DocumentConverter3 settings;

	/// <summary>
	/// Supplies the app type for SetSecurityValues and the log callback used by LogHeader; it must
	/// be non-null for both.
	/// </summary>
	private AppSettings owner;

	private object Engine;

	/// <summary>
	/// Returns YES only when the value equals ConstantTables entry 1, the same value
	/// ParseSwitchState returns for "yes"; every other value gives NO.
	/// </summary>
	public static string SwitchStateToText(ExportSettings c)
	{
		if ((int)c == ConstantTables.GetInt(1))
		{
			return "YES";
		}
		return "NO";
	}

	public static ExportSettings ParseSwitchState(string c)
	{
		int num;
		// ToLower makes the test case-insensitive, so "Yes" and "YES" give table entry 1, while
		// "no", "" or any other text gives entry 0; a null argument throws NullReferenceException.
		if (c.ToLower() == "yes")
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		switch (num)
		{
		case 0:
			return (ExportSettings)ConstantTables.GetInt(1);
		default:
			return (ExportSettings)ConstantTables.GetInt(0);
		}
	}

	/// <summary>
	/// A negative value, or one above the largest member, throws IndexOutOfRangeException because
	/// the array only spans 0 to the largest member value.
	/// </summary>
	public static string GetActionName(CleanupAction c)
	{
		return TextCleaner.ActionNames[(int)c];
	}

	/// <summary>
	/// Produces -fn="&lt;action name&gt;" -fs="&lt;e&gt;" followed by a space; the array size and
	/// slot indices come from ConstantTables, string.Concat treats any unfilled slot as empty, and
	/// e is inserted unescaped.
	/// </summary>
	public static string BuildActionCommand(CleanupAction c, string e)
	{
		string[] obj = new string[ConstantTables.GetInt(5)];
		obj[ConstantTables.GetInt(0)] = "-fn=\"";
		obj[ConstantTables.GetInt(1)] = TextCleaner.GetActionName(c);
		obj[ConstantTables.GetInt(2)] = "\" -fs=\"";
		obj[ConstantTables.GetInt(3)] = e;
		obj[ConstantTables.GetInt(39)] = "\" ";
		return string.Concat(obj);
	}

	public DocumentConverter3 Options
	{
		get
		{
			return this.settings;
		}
		set
		{
			this.settings = value;
		}
	}

	public AppSettings Log
	{
		get
		{
			return this.owner;
		}
		set
		{
			this.owner = value;
		}
	}

	/// <summary>
	/// Options used by RemovePattern and by the style-block pass in CleanHtml.
	/// </summary>
	private RegexOptions RegexFlags = (RegexOptions)ConstantTables.GetInt(14);

	public ArrayList PendingChanges = new ArrayList();

	/// <summary>
	/// CleanWithRules swaps in the caller's document; until then this is a fresh empty instance.
	/// </summary>
	private PageDocument Replacements = new PageDocument();

	private Hashtable WordSet = new Hashtable();

	private string lastInput = "";

	private string lastOutput = "";

	private int passCount = ConstantTables.GetInt(1);

	/// <summary>
	/// Takes the licence state of this run before a batch starts.
	/// </summary>
	public void SetSecurityValues()
	{
		// The field is static, so the value set here is seen by every instance until the next
		// call.
		TextCleaner.superGridMode = this.owner.appType == WCWebService.AppType.Demo;
	}

	/// <summary>
	/// Records the activation of this copy for the run. The licence stand-in grants no licence, so
	/// a demo copy has no activation to record.
	/// </summary>
	public void CreateActivationFile(string path)
	{
	}

	/// <summary>
	/// The run's first log line: the conversion profile and where the output goes.
	/// </summary>
	public void LogHeader(string outputPath)
	{
		// The ?. skips logging when no handler is attached. Example: prefix in\a.htm with output
		// out\a.htm logs "in\a.htm -> out".
		this.owner.AddAlertLineToConvertingLog?.Invoke(this.settings.TempFolderPrefix + " -> " + Path.GetDirectoryName(outputPath));
	}

	/// <summary>
	/// form must be a WordCleaner.MainEasyForm, or the cast throws InvalidCastException.
	/// </summary>
	public static void doLog(object form, string text)
	{
		((WordCleaner.MainEasyForm)form).AddAlertLineToConvertingLog(text);
	}

	/// <summary>
	/// Appends an error report (message, details, input file) to a log file named after the input
	/// in the folder path.
	/// </summary>
	public static void writeToFile(string message, string details, string inputFile, string path)
	{
		// AppendAllText creates the log if it is absent and adds three lines per call; input
		// docs\report.htm with path logs writes to logs\report.log.
		File.AppendAllText(System.IO.Path.Combine(path, System.IO.Path.GetFileNameWithoutExtension(inputFile) + ".log"), inputFile + Environment.NewLine + message + Environment.NewLine + details + Environment.NewLine);
	}

	public TextCleaner()
	{
		this.settings = new DocumentConverter3();
		this.owner = new AppSettings();
	}

	/// <summary>
	/// The ref parameters are only stored, so this instance and the caller share the same settings
	/// and AppSettings objects.
	/// </summary>
	public TextCleaner(ref DocumentConverter3 options, ref AppSettings appSettings)
	{
		this.settings = options;
		this.owner = appSettings;
	}

	public TextCleaner(ref AppSettings appSettings)
	{
		this.settings = new DocumentConverter3();
		this.owner = appSettings;
	}

	/// <summary>
	/// MemberwiseClone is shallow: the copy shares settings, owner, PendingChanges and the other
	/// reference fields with the original.
	/// </summary>
	public object Clone()
	{
		return base.MemberwiseClone();
	}

	/// <summary>
	/// The order matters: word actions and formatting run first, the rule file is applied to their
	/// output, and EnsureLeadingHeader runs last so it sees the final text.
	/// </summary>
	public string CleanWithOptions(string s, string sCleaningRules, bool fUseNewRules)
	{
		string text = this.ApplyWordActions(s);
		text = this.ApplyOutputFormatting(text, fUseNewRules);
		return this.CleanFileContent(text, sCleaningRules);
	}

	public string CleanFileContent(string s, string sCleaningRules)
	{
		// A missing rule file reports an error and yields string.Empty rather than null, so
		// ApplyRules still runs, with empty rule text.
		string regexp = this.ReadTextFile(sCleaningRules, this.settings.InputEncoding);
		if (regexp != null)
		{
			s = this.ApplyRules(s, regexp);
		}
		s = this.EnsureLeadingHeader(s);
		return s;
	}

	public string ReadFileText(string path)
	{
		return this.ReadTextFile(path, Encoding.Default);
	}

	public string ReadTextFile(string path, Encoding encoding)
	{
		if (!File.Exists(path))
		{
			ErrorReporter.ShowErrorMessage(path + ResourceLookup.GetResourceString(97628), MessageCaptions.PrimaryValue, this.owner);
			return string.Empty;
		}
		// A null encoding falls back to settings.InputEncoding.
		return File.ReadAllText(path, encoding ?? this.settings.InputEncoding);
	}

	/// <summary>
	/// Same chain as CleanWithOptions, but the rule text is passed in directly and skipped when
	/// null, and document becomes Replacements before anything runs.
	/// </summary>
	public string CleanWithRules(string s, string sCleaningRules, bool fUseNewRules, PageDocument document)
	{
		this.Replacements = document;
		string text = this.ApplyWordActions(s);
		text = this.ApplyOutputFormatting(text, fUseNewRules);
		if (sCleaningRules != null)
		{
			text = this.ApplyRules(text, sCleaningRules);
		}
		text = this.EnsureLeadingHeader(text);
		return text;
	}

	/// <summary>
	/// Returns the input untouched when CssPlacement equals table entry 2 and FragmentOnly is
	/// false. Footer text wins over header text, so at most one of the two blocks runs. When
	/// CssPlacement equals entry 39 or 3, the first step edits the file at CssFilePath instead of
	/// the string.
	/// </summary>
	private string ApplyWordActions(string s)
	{
		if ((int)this.settings.CssPlacement == ConstantTables.GetInt(2) && !this.settings.FragmentOnly)
		{
			return s;
		}
		if (this.settings.FooterText.Trim().Length > ConstantTables.GetInt(0))
		{
			TextCleaner2 cleaner = new TextCleaner2();
			if ((int)this.settings.CssPlacement == ConstantTables.GetInt(39) || (int)this.settings.CssPlacement == ConstantTables.GetInt(3))
			{
				cleaner.ReplaceInFile(this.settings.CssFilePath, this.settings.FooterText);
			}
			else
			{
				s = cleaner.RewriteMatches(s, this.settings.FooterText);
			}
			// Runs for both placements, after the file or string step above.
			s = cleaner.ReplaceTagValues(s, this.settings.FooterText);
		}
		else if (this.settings.HeaderText.Trim().Length > ConstantTables.GetInt(0))
		{
			TextCleaner2 cleaner2 = new TextCleaner2();
			if ((int)this.settings.CssPlacement == ConstantTables.GetInt(39) || (int)this.settings.CssPlacement == ConstantTables.GetInt(3))
			{
				cleaner2.ReplaceInFileWithPattern(this.settings.CssFilePath, this.settings.HeaderText);
			}
			else
			{
				s = cleaner2.ReplaceSpecialTokens(s, this.settings.HeaderText);
			}
			s = cleaner2.ApplyTransform(s, this.settings.HeaderText);
		}
		// Independent of the footer and header branch, so it can run together with either of them.
		if (this.settings.ImageUrlPrefix.Trim().Length > ConstantTables.GetInt(0))
		{
			if ((int)this.settings.CssPlacement == ConstantTables.GetInt(39) || (int)this.settings.CssPlacement == ConstantTables.GetInt(3))
			{
				TextCleaner2.AppendToFile(this.settings.CssFilePath, this.settings.ImageUrlPrefix);
			}
			else
			{
				s = TextCleaner2.InsertTextAtMarker(s, this.settings.ImageUrlPrefix);
			}
		}
		// The stylesheet is read, passed with the page through ApplyKeyedRules, and written back
		// only when the text length changes.
		if (this.settings.ShowWatermark)
		{
			Replacement watermark = new Replacement();
			if ((int)this.settings.CssPlacement == ConstantTables.GetInt(39) || (int)this.settings.CssPlacement == ConstantTables.GetInt(3))
			{
				string text = File.ReadAllText(this.settings.CssFilePath);
				string text2 = watermark.ApplyKeyedRules(text, s);
				if (text.Length != text2.Length)
				{
					File.WriteAllText(this.settings.CssFilePath, text2);
				}
			}
			else
			{
				s = watermark.ApplyRules(s);
			}
		}
		return s;
	}

	/// <summary>
	/// B_OLD receives the callers' fUseNewRules flag; when it is true, the page is converted to
	/// OutputFormat and ReportIfFlagged runs afterwards.
	/// </summary>
	private string ApplyOutputFormatting(string s, bool B_OLD)
	{
		if (!this.settings.FragmentOnly || this.settings.KeepHtmlComments)
		{
			s = this.CleanHtml(s);
		}
		if (B_OLD)
		{
			s = this.ConvertDocument(s, this.settings.OutputFormat);
			this.ReportIfFlagged();
		}
		// For a fragment without comments, CleanHtml was skipped above and the stylesheet steps
		// below are skipped here, so only the conversion applies.
		if (this.settings.FragmentOnly && !this.settings.KeepHtmlComments)
		{
			return s;
		}
		// With template entry 1, an external stylesheet gets InsertSourceLink; with any other
		// template it gets ApplyDocumentLinks. Placement entry 2 gets ApplyStyleCleanup either
		// way.
		if ((int)this.settings.ExportTemplate == ConstantTables.GetInt(1))
		{
			if ((int)this.settings.CssPlacement == ConstantTables.GetInt(39) || (int)this.settings.CssPlacement == ConstantTables.GetInt(3))
			{
				s = this.InsertSourceLink(s);
			}
			else if ((int)this.settings.CssPlacement == ConstantTables.GetInt(2))
			{
				s = this.ApplyStyleCleanup(s);
			}
		}
		else if ((int)this.settings.CssPlacement == ConstantTables.GetInt(39) || (int)this.settings.CssPlacement == ConstantTables.GetInt(3))
		{
			s = this.ApplyDocumentLinks(s);
		}
		else if ((int)this.settings.CssPlacement == ConstantTables.GetInt(2))
		{
			s = this.ApplyStyleCleanup(s);
		}
		return s;
	}

	private string InsertSourceLink(string s)
	{
		// When CssFileName ends in a separator, GetFileName returns "", so the file name of
		// CssFilePath is appended: "styles/" and "tmp\main.css" give "styles/main.css".
		string text = this.settings.CssFileName;
		if (Path.GetFileName(text) == "")
		{
			text += Path.GetFileName(this.settings.CssFilePath);
		}
		// Rewrites the value of every base="..." attribute, whatever it held, to the stylesheet
		// name.
		s = Regex.Replace(s, "base\\s*=\\s*\"([^\"]+)\"", "base = \"" + text + "\"", (RegexOptions)ConstantTables.GetInt(1));
		return s;
	}

	private string ApplyDocumentLinks(string s)
	{
		// The src value of the first matching iframe (group 1) is written as the whole content of
		// the file at CssFilePath.
		Match match = Regex.Match(s, "<iframe\\s+src=[\"]([^\"]+)[\"][^>]+>(.*?)< */iframe>", (RegexOptions)ConstantTables.GetInt(11));
		if (match.Success && match.Groups.Count > ConstantTables.GetInt(1))
		{
			File.WriteAllText(this.settings.CssFilePath, match.Groups[ConstantTables.GetInt(1)].Value);
		}
		// Every iframe element is then removed before the new one is inserted, so the page is left
		// with exactly the one link added below.
		s = this.RemovePattern(s, "<iframe[^>]+>.*?</iframe>");
		string text = this.settings.CssFileName;
		if (Path.GetFileName(text) == "")
		{
			text += Path.GetFileName(this.settings.CssFilePath);
		}
		// The name is escaped twice: EscapeUriString turns "my file.css" into "my%20file.css", and
		// UrlEncode then turns the % into %25, giving "my%2520file.css".
		text = System.Web.HttpUtility.UrlEncode(Uri.EscapeUriString(text));
		s = this.InsertMarkup(s, ResourceLookup.GetResourceString(97675) + text + "\"></iframe>$0");
		return s;
	}

	/// <summary>
	/// Removes the wrappers of two elements named in the resources while keeping their content,
	/// then removes a pattern and empty tags; the steps run in this order.
	/// </summary>
	private string ApplyStyleCleanup(string s)
	{
		s = this.UnwrapTag(s, ResourceLookup.GetResourceString(97865));
		s = this.UnwrapTag(s, ResourceLookup.GetResourceString(97883));
		s = this.RemovePattern(s, ResourceLookup.GetResourceString(97865));
		s = this.RemoveEmptyTags(s, ResourceLookup.GetResourceString(97901));
		return s;
	}

	private string StripTagsInMatch(Match m)
	{
		// The lookbehind and lookahead delete everything between "<td" and the next ">", so <td
		// class="x" width="5"> becomes <td>.
		string input = Regex.Replace(m.Value, "(?<=<td)(.*?)(?=>)", "", (RegexOptions)ConstantTables.GetInt(11));
		// The result is group 1, followed by the whole stripped match, followed by a resource
		// suffix.
		return m.Groups[ConstantTables.GetInt(1)].Value + input + ResourceLookup.GetResourceString(97807);
	}

	private string ProcessStyleBlock(Match m)
	{
		// Blocks that do not match the resource pattern are returned unchanged.
		if (Regex.Match(m.Value, ResourceLookup.GetResourceString(97815)).Success)
		{
			string text = Regex.Replace(m.Value, ResourceLookup.GetResourceString(97830), ResourceLookup.GetResourceString(97855), (RegexOptions)ConstantTables.GetInt(11));
			MatchEvaluator evaluator = new MatchEvaluator(this.StripTagsInMatch);
			return Regex.Replace(text, ResourceLookup.GetResourceString(97850), evaluator, (RegexOptions)ConstantTables.GetInt(11));
		}
		return m.Value;
	}

	/// <summary>
	/// The first removal runs for every template and format. The conservative and non-conservative
	/// branches apply only when ExportTemplate is zero, and template entry 1 adds two replacements
	/// at the end.
	/// </summary>
	private string CleanHtml(string s)
	{
		RegexOptions single = (RegexOptions)ConstantTables.GetInt(1);
		RegexOptions multi = (RegexOptions)ConstantTables.GetInt(11);
		s = Regex.Replace(s, ResourceLookup.GetResourceString(98033), "", single);
		if ((int)this.settings.ExportTemplate == 0)
		{
			if (this.IsConservative)
			{
				if ((int)this.settings.OutputFormat == 0 || (int)this.settings.OutputFormat == ConstantTables.GetInt(1) || (int)this.settings.OutputFormat == ConstantTables.GetInt(2))
				{
					if ((int)this.settings.CssPlacement == 0)
					{
						MatchEvaluator evaluator = new MatchEvaluator(this.ProcessStyleBlock);
						// Each block matched by the resource pattern is passed to
						// ProcessStyleBlock, which only rewrites blocks containing its own marker.
						s = Regex.Replace(s, ResourceLookup.GetResourceString(97964), evaluator, this.RegexFlags);
					}
				}
				if ((int)this.settings.OutputFormat == 0 || (int)this.settings.OutputFormat == ConstantTables.GetInt(1) || (int)this.settings.OutputFormat == ConstantTables.GetInt(2) || (int)this.settings.OutputFormat == ConstantTables.GetInt(88))
				{
					if ((int)this.settings.CssPlacement == ConstantTables.GetInt(3) || (int)this.settings.CssPlacement == ConstantTables.GetInt(39))
					{
						s = this.ApplyDocumentLinks(s);
					}
				}
			}
		}
		if ((int)this.settings.ExportTemplate == 0)
		{
			if (!this.IsConservative)
			{
				if ((int)this.settings.OutputFormat == ConstantTables.GetInt(2) || (int)this.settings.OutputFormat == 0)
				{
					s = Regex.Replace(s, ResourceLookup.GetResourceString(98124), "", single);
				}
				s = Regex.Replace(s, ResourceLookup.GetResourceString(98141), "", single);
				if ((int)this.settings.OutputFormat == ConstantTables.GetInt(1))
				{
					s = TextCleaner.CollapseBreaks(s);
				}
				// These replacements run in a fixed order and each sees the output of the one
				// before, so reordering them changes the result.
				s = Regex.Replace(s, ResourceLookup.GetResourceString(98156), ResourceLookup.GetResourceString(98242), multi);
				// This replacement applies only when the pattern occurs exactly as many times as
				// ConstantTables entry 1.
				if (Regex.Matches(s, ResourceLookup.GetResourceString(98264)).Count == ConstantTables.GetInt(1))
				{
					s = Regex.Replace(s, ResourceLookup.GetResourceString(98277), ResourceLookup.GetResourceString(98192), multi);
				}
				s = Regex.Replace(s, ResourceLookup.GetResourceString(98207), ResourceLookup.GetResourceString(98218), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(98217), ResourceLookup.GetResourceString(94311), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94524), ResourceLookup.GetResourceString(94699), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94719), ResourceLookup.GetResourceString(94642), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94648), ResourceLookup.GetResourceString(94723), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94431), ResourceLookup.GetResourceString(94374), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94754), ResourceLookup.GetResourceString(94965), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94558), ResourceLookup.GetResourceString(94503), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94323), ResourceLookup.GetResourceString(94406), multi);
				s = Regex.Replace(s, ResourceLookup.GetResourceString(94385), ResourceLookup.GetResourceString(98218), multi);
				if ((int)this.settings.OutputFormat == 0)
				{
					s = Regex.Replace(s, ResourceLookup.GetResourceString(94862), ResourceLookup.GetResourceString(94886), single);
				}
			}
		}
		if ((int)this.settings.ExportTemplate == ConstantTables.GetInt(1))
		{
			s = Regex.Replace(s, ResourceLookup.GetResourceString(94894), ResourceLookup.GetResourceString(95060), multi);
			s = Regex.Replace(s, ResourceLookup.GetResourceString(95069), ResourceLookup.GetResourceString(94977), multi);
		}
		return s;
	}

	/// <summary>
	/// Option names indexed by enum value, so ActionNames[(int)c] names c; a value without a
	/// member is named by its number.
	/// </summary>
	private static string[] NamesInValueOrder(Type enumType)
	{
		int max = 0;
		foreach (object value in Enum.GetValues(enumType))
		{
			max = Math.Max(max, Convert.ToInt32(value));
		}
		string[] names = new string[max + 1];
		for (int i = 0; i <= max; i++)
		{
			names[i] = Enum.ToObject(enumType, i).ToString();
		}
		return names;
	}

	private string RemovePattern(string s, string regex)
	{
		return Regex.Replace(s, regex, "", this.RegexFlags);
	}

	/// <summary>
	/// Puts the markup in front of the closing head tag; the replacement ends with $0, which
	/// writes the tag back.
	/// </summary>
	private string InsertMarkup(string s, string replacement)
	{
		// Every </head> is matched, in any letter case; $0 writes back the matched tag as it was.
		return Regex.Replace(s, "</head>", replacement, RegexOptions.IgnoreCase);
	}

	/// <summary>
	/// Drops the opening and closing tags of the element and keeps what they enclose.
	/// </summary>
	private string UnwrapTag(string s, string tag)
	{
		return Regex.Replace(s, "</?" + tag + "\\b[^>]*>", "", RegexOptions.IgnoreCase);
	}

	private string GetGroupUnlessBlank(Match m)
	{
		// Returns group 1 unless, after trimming, it is exactly "<br>"; the comparison is
		// case-sensitive, so "<BR>" is kept.
		if (m.Groups[ConstantTables.GetInt(1)].Value.Trim() != "<br>")
		{
			return m.Groups[ConstantTables.GetInt(1)].Value;
		}
		return "";
	}

	private string EnsureLeadingHeader(string s)
	{
		string text = s;
		// ToUpper makes the test case-insensitive, so "<Html" counts; a missing tag gets "<html>"
		// and a newline prepended.
		if (!text.ToUpper().Contains("<HTML"))
		{
			text = "<html>" + Environment.NewLine + text;
		}
		text = Regex.Replace(text, ResourceLookup.GetResourceString(95111), ResourceLookup.GetResourceString(95115), (RegexOptions)ConstantTables.GetInt(1));
		return text;
	}

	public string CollapseSpacing(string S)
	{
		// Both passes use the same replacement text, so two different resource patterns end up as
		// the same output.
		S = Regex.Replace(S, ResourceLookup.GetResourceString(95124), ResourceLookup.GetResourceString(95156), (RegexOptions)ConstantTables.GetInt(11));
		S = Regex.Replace(S, ResourceLookup.GetResourceString(95155), ResourceLookup.GetResourceString(95156), (RegexOptions)ConstantTables.GetInt(11));
		return S;
	}

	public static string CollapseBreaks(string s)
	{
		s = Regex.Replace(s, ResourceLookup.GetResourceString(95312), ResourceLookup.GetResourceString(95332), (RegexOptions)ConstantTables.GetInt(11));
		s = Regex.Replace(s, ResourceLookup.GetResourceString(95331), ResourceLookup.GetResourceString(95332), (RegexOptions)ConstantTables.GetInt(11));
		return s;
	}

	public bool TryLoadSource(string Path)
	{
		// The path is stored first because LogHeader and the report built below read
		// TempFolderPrefix.
		this.settings.TempFolderPrefix = Path;
		// GetEncoding reads the file once with Encoding.Default to guess the encoding, and
		// ReadTextFile then reads it again with that guess.
		Encoding encoding = this.GetEncoding(Path);
		string s = this.ReadTextFile(Path, encoding);
		bool result = this.ParseOptions(s);
		// LastOutputFile is set even when ParseOptions returns false.
		this.settings.LastOutputFile = TextExtractor.BuildReport(s, this.settings);
		return result;
	}

	private bool ContainsText(string s, string value)
	{
		// Regex.Escape makes the value match as literal text, so characters such as "." or "(" in
		// a marker need no escaping.
		return Regex.IsMatch(s, Regex.Escape(value), (RegexOptions)ConstantTables.GetInt(11));
	}

	public WordCleaner.OutputType GetOutputType(string FileName)
	{
		// Markers are tested in the order below and the first one found wins, so a file holding
		// two markers gets the earlier one's type; none gives table entry 36.
		string value = this.ReadFileText(FileName);
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95351)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(1);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95240)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(0);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95274)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(88);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95433)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(2);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95467)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(3);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95375)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(39);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95406)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(5);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95554)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(4);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95591)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(7);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95608)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(89);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95516)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(6);
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95536)))
		{
			return (WordCleaner.OutputType)ConstantTables.GetInt(19);
		}
		return (WordCleaner.OutputType)ConstantTables.GetInt(36);
	}

	public Encoding GetEncoding(string FileName)
	{
		// The first two markers both select UTF-8, the third ASCII and the fourth
		// Encoding.Default; a file with none of them also gets UTF-8.
		string value = this.ReadFileText(FileName);
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95700)))
		{
			return Encoding.UTF8;
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95720)))
		{
			return Encoding.UTF8;
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95628)))
		{
			return Encoding.ASCII;
		}
		if (this.ContainsText(value, ResourceLookup.GetResourceString(95649)))
		{
			return Encoding.Default;
		}
		return Encoding.UTF8;
	}

	public void WriteBlankFile(string FileName)
	{
		// Overwrites any existing file; Encoding.UTF8 writes a byte-order mark before the text.
		File.WriteAllText(FileName, ResourceLookup.GetResourceString(95813), Encoding.UTF8);
	}

	public ExportSettings ReadSwitchState(string path)
	{
		// A file containing the marker gives table entry 1, the value SwitchStateToText reports as
		// YES; any other file gives entry 0.
		string value = this.ReadFileText(path);
		if (this.ContainsText(value, ResourceLookup.GetResourceString(92569)))
		{
			return (ExportSettings)ConstantTables.GetInt(1);
		}
		return (ExportSettings)ConstantTables.GetInt(0);
	}
}
