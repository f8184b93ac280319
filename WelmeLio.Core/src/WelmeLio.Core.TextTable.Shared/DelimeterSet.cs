using System;

namespace WelmeLio.Core.TextTable.Shared
{
    /// <summary>
    /// The characters that shape delimited text: the field open and close quotes, the field
    /// separator and the escape character. A null token means none.
    /// </summary>
    public class DelimeterSet
    {
        private const string TabName = "Tab";

        public DelimeterSet()
        {
        }

        public DelimeterSet(DelimeterSet copy)
        {
            FieldOpen = copy.FieldOpen;
            FieldClose = copy.FieldClose;
            FieldSeparate = copy.FieldSeparate;
            EscapeCharacter = copy.EscapeCharacter;
        }

        public char? FieldOpen { get; set; }

        public char? FieldClose { get; set; }

        public char? FieldSeparate { get; set; }

        public char? EscapeCharacter { get; set; }

        public string FieldOpenString => EncodeChar(FieldOpen);

        public string FieldCloseString => EncodeChar(FieldClose);

        public string FieldSeparateString => EncodeChar(FieldSeparate);

        /// <summary>Tab separated, no quotes.</summary>
        public static DelimeterSet CreateTAB() => new() { FieldSeparate = '\t' };

        /// <summary>"" or null is none, the word "Tab" is a tab, else the first character.</summary>
        public static char? DecodeChar(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (string.Equals(text, TabName, StringComparison.OrdinalIgnoreCase)) return '\t';
            return text[0];
        }

        /// <summary>The reverse of DecodeChar: "" for none, "Tab" for a tab.</summary>
        public static string EncodeChar(char? token)
        {
            if (!token.HasValue) return string.Empty;
            return token.Value == '\t' ? TabName : token.Value.ToString();
        }
    }
}
