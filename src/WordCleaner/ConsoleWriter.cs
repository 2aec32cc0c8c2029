using System;
using System.IO;
using System.Text;

namespace WordCleaner
{
    /// <summary>
    /// A console stream writer that writes its text in one colour and then puts the console colour
    /// back.
    /// </summary>
    public class ConsoleWriter : TextWriter
    {
        private readonly TextWriter inner;
        private readonly ColorAttribute color;
        private readonly bool autoFlush;

        private ConsoleWriter(TextWriter inner, ColorAttribute color, bool autoFlush)
        {
            this.inner = inner;
            this.color = color;
            this.autoFlush = autoFlush;
        }

        /// <summary>
        /// Wraps the writer of the given stream; autoFlush flushes after each write.
        /// </summary>
        public static TextWriter Create(TextWriter inner, ColorAttribute color, StandardStream stream, bool autoFlush)
        {
            return new ConsoleWriter(inner, color, autoFlush);
        }

        public override Encoding Encoding
        {
            get { return inner.Encoding; }
        }

        public override void Write(char value)
        {
            Write(value.ToString());
        }

        public override void Write(string value)
        {
            ConsoleColor previous = Console.ForegroundColor;
            Console.ForegroundColor = (ConsoleColor)color;
            inner.Write(value);
            if (autoFlush)
            {
                inner.Flush();
            }
            Console.ForegroundColor = previous;
        }
    }
}
