using System;
using System.Text;

namespace WelmeLio.Core.Text.Extensions
{
    /// <summary>The line-break styles of rows and of breaks inside cells, and conversions between them.</summary>
    public static class LineBreak
    {
        public enum Format
        {
            /// <summary>Return and new line, "\r\n".</summary>
            Auto,
            /// <summary>New line only, "\n".</summary>
            NewLine,
            /// <summary>Return only, "\r".</summary>
            Return,
        }

        /// <summary>The format of Environment.NewLine.</summary>
        public static Format EnvironmentFormat => FromText(Environment.NewLine);

        /// <summary>The break characters a format writes.</summary>
        public static string ToText(Format format)
        {
            switch (format)
            {
                case Format.NewLine: return "\n";
                case Format.Return: return "\r";
                default: return "\r\n";
            }
        }

        /// <summary>The format of a break text: "\n", "\r", else Auto.</summary>
        public static Format FromText(string breakText)
        {
            switch (breakText)
            {
                case "\n": return Format.NewLine;
                case "\r": return Format.Return;
                default: return Format.Auto;
            }
        }

        /// <summary>Counts the breaks in text; "\r\n" counts once, a lone "\r" or "\n" once each.</summary>
        public static int CountBreaks(string text)
        {
            var count = 0;
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '\r')
                {
                    count++;
                    if (i + 1 < text.Length && text[i + 1] == '\n') i++;
                }
                else if (text[i] == '\n')
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>Rewrites every "\r\n", "\r" or "\n" in text as the break of format.</summary>
        public static string ConvertBreaks(this string text, Format format)
        {
            var breakText = ToText(format);
            var sb = new StringBuilder(text.Length);
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    sb.Append(breakText);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
