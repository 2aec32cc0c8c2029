using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace WordCleaner.Tests
{
    // Resource strings are hidden (GetResourceString returns the id's digits), so rule keywords and
    // option prefixes are written here as those digits: 93940 is the regex-replace rule keyword,
    // 92743 the option-line prefix, 88216 the "true" flag word.
    public class TextCleanerTests
    {
        private static TextCleaner NewCleaner(DocumentConverter3 options)
        {
            AppSettings app = new AppSettings();
            app.ThrowErrors = true;
            return new TextCleaner(ref options, ref app);
        }

        private static PageDocument NewDocument()
        {
            PageDocument doc = new PageDocument();
            foreach (var field in typeof(PageDocument).GetFields())
                if (field.FieldType == typeof(string)) field.SetValue(doc, "");
            return doc;
        }

        [Fact]
        public void CleaningRuleReplacesPatternInDocumentHtml()
        {
            TextCleaner cleaner = NewCleaner(new DocumentConverter3());
            string html = cleaner.CleanWithRules("<html><body><b>x</b></body></html>", "93940 \"<b>(.*?)</b>\" \"<strong>$1</strong>\"", false, NewDocument());
            Assert.Equal("<html><body><strong>x</strong></body></html>", html);
        }

        [Fact]
        public void RuleWithWrongFieldCountIsReportedAndNotApplied()
        {
            TextCleaner cleaner = NewCleaner(new DocumentConverter3());
            Exception error = Assert.ThrowsAny<Exception>(() => cleaner.CleanWithRules("<html><b>x</b></html>", "93940 \"<b>\"", false, NewDocument()));
            Assert.Contains("93940 \"<b>\"", error.Message);
        }

        [Fact]
        public void TemplateOptionLineSetsConverterField()
        {
            DocumentConverter3 options = new DocumentConverter3();
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "92743" + TextCleaner.BuildActionCommand((CleanupAction)ConstantTables.GetInt(28), "88216"));
            NewCleaner(options).TryLoadSource(path);
            File.Delete(path);
            Assert.True(options.KeepSourceFiles);
        }

        [Fact]
        public void InflaterUnpacksDeflatedBuffer()
        {
            byte[] text = Encoding.ASCII.GetBytes("abcabcabcabc hello hello hello");
            MemoryStream packed = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress))
                deflate.Write(text, 0, text.Length);
            // The program's block header holds a 4-bit type (fixed codes = 2) where RFC 1951 has 2
            // bits (fixed codes = 1); the rest of the stream is the same.
            List<bool> bits = new List<bool>();
            foreach (byte b in packed.ToArray())
                for (int i = 0; i < 8; i++) bits.Add(((b >> i) & 1) == 1);
            Assert.True(bits[0] && bits[1] && !bits[2]);
            bits.RemoveRange(1, 2);
            bits.InsertRange(1, new[] { false, true, false, false });
            byte[] input = new byte[(bits.Count + 7) / 8];
            for (int i = 0; i < bits.Count; i++)
                if (bits[i]) input[i / 8] |= (byte)(1 << (i % 8));
            MemoryStream output = new MemoryStream();
            Inflater.Inflate(new MemoryStream(input), output);
            Assert.Equal(text, output.ToArray());

            // A stored block (type 13, length xor 40814) read from a stream that hands over one
            // byte a call.
            byte[] stored = new byte[] { 0x1B, (byte)(text.Length ^ 40814), (byte)((text.Length ^ 40814) >> 8) };
            output = new MemoryStream();
            Inflater.Inflate(new TrickleStream(stored.Concat(text).ToArray()), output);
            Assert.Equal(text, output.ToArray());
        }

        private class TrickleStream : MemoryStream
        {
            public TrickleStream(byte[] data) : base(data) { }
            public override int Read(byte[] buffer, int offset, int count) { return base.Read(buffer, offset, Math.Min(count, 1)); }
        }

        // A profile's compiled transform is called through its default member with the text.
        [System.Reflection.DefaultMember("Transform")]
        public class UpperTransform
        {
            public string Transform(string text) { return text.ToUpper(); }
        }

        [Fact]
        public void CompiledTransformIsCalledThroughItsDefaultMember()
        {
            Assert.Equal("ABC", DynamicCode.InvokeStringMethod(new UpperTransform(), "abc"));
        }

        [Fact]
        public void VmlImageOfAConditionalCommentIsKept()
        {
            Match match = Regex.Match("<!--[if vml]><img src=\"a.png\"><![endif]-->", "(.*)");
            Assert.Equal("<small><!--[if vml]> <img src=\"a.png\"> <![endif]--></small>", HtmlCleaner.RewriteImageTag(match));
        }

        [Fact]
        public void TidyIsToldUtf8InputByItsName()
        {
            Assert.Equal("utf8", HtmlCleaner.GetEncodingName(Encoding.UTF8));
        }

        [Fact]
        public void XmlOfAnUnserializableValueFailsInsteadOfReturningTheMessage()
        {
            Assert.ThrowsAny<Exception>(() => MessageCaptions.SerializeToXml(new System.Collections.Hashtable()));
        }

        [Fact]
        public void Crc32OfCheckStringIsKnownValue()
        {
            byte[] hash = new Crc32Algorithm().ComputeHash(new MemoryStream(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal(new byte[] { 0xCB, 0xF4, 0x39, 0x26 }, hash);
        }
    }
}
