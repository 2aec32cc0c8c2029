/*
 * Static text helpers that rewrite strings by replacing texts and regex patterns looked up through
 * ResourceLookup.GetResourceString by numeric id, so what each cleanup changes depends wholly on
 * those looked-up values. The class also URL-encodes, builds a local-time timestamp, converts
 * between strings and UTF-8 bytes, round-trips objects through XmlSerializer and formats numbers.
 * The only shared state is four public static strings that the static constructor fills once,
 * before the first member is used. If a lookup fails there, the failure surfaces as a
 * TypeInitializationException on first use of any member.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

internal class MessageCaptions
{
	/// <summary>
	/// Filled once by the static constructor, but public and writable, so any caller's assignment
	/// changes the value for every other user.
	/// </summary>
	public static string DefaultValue;

	public static string PrimaryValue;

	public static string SecondaryValue;

	public static string TertiaryValue;

	public static string CleanHtmlText(string c)
	{
		// The replacement runs on the URL-encoded output, so the texts compared are the encoded
		// forms rather than the raw input.
		return System.Web.HttpUtility.UrlEncode(c).Replace(ResourceLookup.GetResourceString(112905), ResourceLookup.GetResourceString(112919));
	}

    public static string NormalizeSpaces(string c)
    {
        // A null input throws NullReferenceException here; unlike CleanSymbols, there is no null
        // check.
        return c.Replace(ResourceLookup.GetResourceString(112913), ResourceLookup.GetResourceString(112927));
    }

    public static string EscapeUrlText(string c)
    {
        return Uri.EscapeUriString(c).Replace(ResourceLookup.GetResourceString(112921), ResourceLookup.GetResourceString(112935));
    }

    /// <summary>
    /// Uses the machine's local time, and the int ToString calls add no padding, so day 5, month 3,
    /// hour 9 and minute 7 give the pieces "5", "3", "9" and "7". Text 112931 separates the date
    /// parts and the two time parts, and text 112929 sits between date and time.
    /// </summary>
    public static string GetTimestamp()
    {
        DateTime now = DateTime.Now;
        return string.Concat(new string[]
        {
            now.Day.ToString(),
			ResourceLookup.GetResourceString(112931),
            now.Month.ToString(),
			ResourceLookup.GetResourceString(112931),
            now.Year.ToString(),
			ResourceLookup.GetResourceString(112929),
            now.Hour.ToString(),
			ResourceLookup.GetResourceString(112931),
            now.Minute.ToString()
        });
    }

    /// <summary>
    /// Order matters: the third Replace turns every occurrence of text 112938 into text 112943,
    /// whether the first step produced it or it was in the input.
    /// </summary>
    public static string CleanPunctuation(string c)
    {
        c = c.Replace(ResourceLookup.GetResourceString(112943), ResourceLookup.GetResourceString(112938));
        c = c.Replace(ResourceLookup.GetResourceString(112944), ResourceLookup.GetResourceString(112943));
        c = c.Replace(ResourceLookup.GetResourceString(112938), ResourceLookup.GetResourceString(112943));
        return c;
    }

    public static string CleanDashes(string c)
    {
        c = c.Replace(ResourceLookup.GetResourceString(112958), ResourceLookup.GetResourceString(113092));
        c = c.Replace(ResourceLookup.GetResourceString(113097), ResourceLookup.GetResourceString(113089));
        c = c.Replace(ResourceLookup.GetResourceString(113090), ResourceLookup.GetResourceString(113089));
        c = c.Replace(ResourceLookup.GetResourceString(113100), ResourceLookup.GetResourceString(113099));
        return c;
    }

    public static string RemoveExtraWhitespace(string c)
    {
        c = Regex.Replace(c, ResourceLookup.GetResourceString(113106), ResourceLookup.GetResourceString(113104), RegexOptions.IgnoreCase);
        return c;
    }

    public static string[] WrapInArray(string c)
    {
        return new string[]
        {
            c
        };
    }

    /// <summary>
    /// Null input gives string.Empty rather than null, so callers can chain further string calls on
    /// the result.
    /// </summary>
    public static string CleanSymbols(string c)
    {
        if (c != null)
        {
            c = c.Replace(ResourceLookup.GetResourceString(113119), ResourceLookup.GetResourceString(113114));
            // This is the same three-step order as CleanPunctuation, using text 113114 as the
            // intermediate value.
            c = c.Replace(ResourceLookup.GetResourceString(113120), ResourceLookup.GetResourceString(113119));
            c = c.Replace(ResourceLookup.GetResourceString(113114), ResourceLookup.GetResourceString(113119));
            c = c.Replace(ResourceLookup.GetResourceString(113134), ResourceLookup.GetResourceString(113132));
            c = c.Replace(ResourceLookup.GetResourceString(113140), ResourceLookup.GetResourceString(113138));
            c = c.Replace(ResourceLookup.GetResourceString(113131), ResourceLookup.GetResourceString(113129));
            return c;
        }
        return string.Empty;
    }

    public static string NormalizeText(string c)
    {
        // FormD splits each precomposed character into a base character plus combining marks, so
        // the patterns that follow see those marks as separate characters. ToLower uses the
        // current culture, and the middle result is trimmed again before the last pattern runs.
        return Regex.Replace(Regex.Replace(Regex.Replace(c.Normalize(NormalizationForm.FormD).Trim().ToLower(), ResourceLookup.GetResourceString(113137), ""), ResourceLookup.GetResourceString(113026), ResourceLookup.GetResourceString(113038)).Trim(), ResourceLookup.GetResourceString(113036), ResourceLookup.GetResourceString(113035));
    }

    public static string ReplaceInText(string c, string e)
    {
        // Same chain as NormalizeText but without lowercasing and with different pattern ids; the
        // caller's e is the replacement text for the final pattern.
        return Regex.Replace(Regex.Replace(Regex.Replace(c.Normalize(NormalizationForm.FormD).Trim(), ResourceLookup.GetResourceString(113033), ""), ResourceLookup.GetResourceString(113063), ResourceLookup.GetResourceString(113059)).Trim(), ResourceLookup.GetResourceString(113057), e);
    }

    public static string ApplyFilters(string c)
    {
        c = System.Web.HttpUtility.UrlEncode(c);
        // TextEscaper2 receives text that is already URL-encoded, so swapping these two steps
        // would change the output.
        c = TextEscaper2.Escape(c);
        return c;
    }

    public static string CleanQuotes(string c)
    {
        c = Regex.Replace(c, ResourceLookup.GetResourceString(113068), ResourceLookup.GetResourceString(113076), RegexOptions.IgnoreCase);
        c = c.Replace(ResourceLookup.GetResourceString(113085), ResourceLookup.GetResourceString(113086));
        c = c.Replace(ResourceLookup.GetResourceString(113072), ResourceLookup.GetResourceString(113086));
        return c;
    }

    public static string CleanBrackets(string c)
    {
        // Regex.Escape makes text 113080 match literally, while text 113222 is appended unescaped
        // and is read as regex syntax.
        c = Regex.Replace(c, Regex.Escape(ResourceLookup.GetResourceString(113080)) + ResourceLookup.GetResourceString(113222), ResourceLookup.GetResourceString(113230), RegexOptions.IgnoreCase);
        c = c.Replace(ResourceLookup.GetResourceString(113229), ResourceLookup.GetResourceString(113238));
        c = c.Replace(ResourceLookup.GetResourceString(113237), ResourceLookup.GetResourceString(113238));
        return c;
    }

    public static string DecodeUtf8(byte[] c)
    {
        return new UTF8Encoding().GetString(c);
    }

    public static byte[] EncodeUtf8(string c )
    {
        return new UTF8Encoding().GetBytes(c);
    }

    public static string SerializeToXml<T0>(T0 c)
    {
        string result;
        try
        {
            MemoryStream memoryStream = new MemoryStream();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T0));
            // Encoding.UTF8 writes a byte order mark, so the array passed to DecodeUtf8 starts with it.
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
            xmlSerializer.Serialize(xmlTextWriter, c);
            result = DecodeUtf8(((MemoryStream)xmlTextWriter.BaseStream).ToArray());
        }
        catch (Exception)
        {
            // As in DeserializeFromXml, a failure reaches the caller instead of passing as XML.
            throw;
        }
        return result;
    }

    public static T0 DeserializeFromXml<T0>(string c)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T0));
        // The string goes back to bytes through EncodeUtf8 so the serializer can read it from a
        // stream; malformed XML or a mismatched T0 makes Deserialize throw
        // InvalidOperationException.
        MemoryStream stream = new MemoryStream(EncodeUtf8(c));
        return (T0)xmlSerializer.Deserialize(stream);
    }

    public static string FormatNumber(double c)
    {
        // Creating the CultureInfo with false ignores the user's overrides of that culture, so the
        // output does not depend on the machine's regional settings.
        return c.ToString(ResourceLookup.GetResourceString(113232), new CultureInfo(ResourceLookup.GetResourceString(113245), false));
    }

    static MessageCaptions()
    {
        DefaultValue = ResourceLookup.GetResourceString(113255);
        PrimaryValue = ResourceLookup.GetResourceString(113269);
        SecondaryValue = ResourceLookup.GetResourceString(113157);
        TertiaryValue = ResourceLookup.GetResourceString(113279);
    }
}
