using System;
using System.IO;
using System.Text;

namespace WelmeLio.Core.Text.TextFile
{
    /// <summary>
    /// The text encodings a file may be read or written in: mapping to System.Text.Encoding,
    /// byte-order-mark detection and the optional leading encoding header line
    /// ("#encoding=UTF-8"), which a loader skips and a saver writes back.
    /// </summary>
    public static class TextFileEncoding
    {
        /// <summary>The long Unicode_* names are aliases of the short ones.</summary>
        public enum EncodingSupported
        {
            UTF8,
            UTF8WithoutBOM,
            ASCII,
            ANSI,
            UTF7,
            UTF16LE,
            UTF16BE,
            UTF32LE,
            UTF32BE,
            Unicode = UTF16LE,
            Unicode_UTF8 = UTF8,
            Unicode_UTF8_NoPreambleWhiteSpace = UTF8WithoutBOM,
            Unicode_UTF7 = UTF7,
            Unicode_UTF16_LittleEndian = UTF16LE,
            Unicode_UTF16_BigEndian = UTF16BE,
            Unicode_UTF32_LittleEndian = UTF32LE,
            Unicode_UTF32_BigEndian = UTF32BE,
        }

        private const string HeaderPrefix = "#encoding=";
        private const int AnsiCodePage = 1252;

        /// <summary>The encoding with its byte order mark where it has one.</summary>
        public static Encoding CreateEncoding(EncodingSupported enc) => CreateEncoding(enc, true);

        /// <summary>
        /// When emitPreamble is false no encoding writes a byte order mark; UTF8WithoutBOM never does.
        /// </summary>
        public static Encoding CreateEncoding(EncodingSupported enc, bool emitPreamble)
        {
            switch (enc)
            {
                case EncodingSupported.UTF8: return new UTF8Encoding(emitPreamble);
                case EncodingSupported.UTF8WithoutBOM: return new UTF8Encoding(false);
                case EncodingSupported.ASCII: return Encoding.ASCII;
                case EncodingSupported.ANSI: return Encoding.GetEncoding(AnsiCodePage);
                case EncodingSupported.UTF7: return new UTF7Encoding();
                case EncodingSupported.UTF16LE: return new UnicodeEncoding(false, emitPreamble);
                case EncodingSupported.UTF16BE: return new UnicodeEncoding(true, emitPreamble);
                case EncodingSupported.UTF32LE: return new UTF32Encoding(false, emitPreamble);
                case EncodingSupported.UTF32BE: return new UTF32Encoding(true, emitPreamble);
                default: throw new ArgumentOutOfRangeException(nameof(enc), enc, "Unsupported encoding.");
            }
        }

        /// <summary>The reverse of CreateEncoding; a UTF-8 encoding without preamble gives UTF8WithoutBOM.</summary>
        public static EncodingSupported DecodeEncoding(Encoding enc)
        {
            switch (enc.CodePage)
            {
                case 20127: return EncodingSupported.ASCII;
                case 65000: return EncodingSupported.UTF7;
                case 1200: return EncodingSupported.UTF16LE;
                case 1201: return EncodingSupported.UTF16BE;
                case 12000: return EncodingSupported.UTF32LE;
                case 12001: return EncodingSupported.UTF32BE;
                case 65001: return enc.GetPreamble().Length > 0 ? EncodingSupported.UTF8 : EncodingSupported.UTF8WithoutBOM;
                default: return EncodingSupported.ANSI;
            }
        }

        public static EncodingSupported DetectFileEncoding(string path, EncodingSupported defaultEnc) =>
            DetectFileEncoding(path, defaultEnc, out _);

        /// <summary>
        /// The encoding named by the file's byte order mark, else by its encoding header line, else
        /// defaultEnc. encodingHeader gets the header line in canonical form, or "" when the first
        /// line is no header.
        /// </summary>
        public static EncodingSupported DetectFileEncoding(string path, EncodingSupported defaultEnc, out string encodingHeader)
        {
            encodingHeader = string.Empty;
            using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            var bom = new byte[4];
            var read = 0;
            for (int n; read < bom.Length && (n = stream.Read(bom, read, bom.Length - read)) > 0;)
                read += n;

            var marked = DetectByteOrderMark(bom, read);
            var enc = marked ?? defaultEnc;

            stream.Position = 0;
            using var reader = new StreamReader(stream, CreateEncoding(enc), false);
            if (TryParseHeaderLine(reader.ReadLine(), out var named))
            {
                encodingHeader = GetEncodingHeader(named);
                // Without a mark the header decides; its UTF-8 then stays without a mark on save.
                if (marked == null)
                    enc = named == EncodingSupported.UTF8 ? EncodingSupported.UTF8WithoutBOM : named;
            }
            return enc;
        }

        /// <summary>The detected encoding of a file whose text starts after any byte order mark.</summary>
        public static Encoding GetFileEncoding(string path) =>
            CreateEncoding(DetectFileEncoding(path, EncodingSupported.UTF8WithoutBOM));

        /// <summary>
        /// Accepts an encoding header line and the bare names of the command line option /ENC:
        /// (ASCII, ANSI or CP-1252, UTF-8, UTF-7, UTF-16LE, UTF-16 or UTF-16BE, UTF-32LE,
        /// UTF-32 or UTF-32BE), ignoring case.
        /// </summary>
        public static bool ParseEncodingHeader(string text, out EncodingSupported enc)
        {
            enc = EncodingSupported.UTF8;
            if (text == null)
                return false;
            text = text.Trim();
            if (text.StartsWith(HeaderPrefix, StringComparison.OrdinalIgnoreCase))
                text = text.Substring(HeaderPrefix.Length).Trim();

            // Dashes are optional: "UTF8" and "CP1252" are taken too.
            switch (text.Replace("-", string.Empty).ToUpperInvariant())
            {
                case "ASCII": enc = EncodingSupported.ASCII; return true;
                case "ANSI":
                case "CP1252": enc = EncodingSupported.ANSI; return true;
                case "UTF8": enc = EncodingSupported.UTF8; return true;
                case "UTF7": enc = EncodingSupported.UTF7; return true;
                case "UTF16LE": enc = EncodingSupported.UTF16LE; return true;
                case "UTF16":
                case "UTF16BE": enc = EncodingSupported.UTF16BE; return true;
                case "UTF32LE": enc = EncodingSupported.UTF32LE; return true;
                case "UTF32":
                case "UTF32BE": enc = EncodingSupported.UTF32BE; return true;
                default: return false;
            }
        }

        /// <summary>The header line naming enc, e.g. "#encoding=UTF-16LE".</summary>
        public static string GetEncodingHeader(EncodingSupported enc) => HeaderPrefix + GetName(enc);

        private static string GetName(EncodingSupported enc)
        {
            switch (enc)
            {
                case EncodingSupported.ASCII: return "ASCII";
                case EncodingSupported.ANSI: return "ANSI";
                case EncodingSupported.UTF7: return "UTF-7";
                case EncodingSupported.UTF16LE: return "UTF-16LE";
                case EncodingSupported.UTF16BE: return "UTF-16BE";
                case EncodingSupported.UTF32LE: return "UTF-32LE";
                case EncodingSupported.UTF32BE: return "UTF-32BE";
                default: return "UTF-8";
            }
        }

        /// <summary>Only a line with the header prefix counts in a file, so data is never taken for a header.</summary>
        private static bool TryParseHeaderLine(string line, out EncodingSupported enc)
        {
            enc = EncodingSupported.UTF8;
            return line != null
                && line.TrimStart().StartsWith(HeaderPrefix, StringComparison.OrdinalIgnoreCase)
                && ParseEncodingHeader(line, out enc);
        }

        private static EncodingSupported? DetectByteOrderMark(byte[] b, int length)
        {
            if (length >= 4 && b[0] == 0xFF && b[1] == 0xFE && b[2] == 0 && b[3] == 0) return EncodingSupported.UTF32LE;
            if (length >= 4 && b[0] == 0 && b[1] == 0 && b[2] == 0xFE && b[3] == 0xFF) return EncodingSupported.UTF32BE;
            if (length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return EncodingSupported.UTF8;
            if (length >= 2 && b[0] == 0xFF && b[1] == 0xFE) return EncodingSupported.UTF16LE;
            if (length >= 2 && b[0] == 0xFE && b[1] == 0xFF) return EncodingSupported.UTF16BE;
            if (length >= 4 && b[0] == 0x2B && b[1] == 0x2F && b[2] == 0x76 && (b[3] == 0x38 || b[3] == 0x39 || b[3] == 0x2B || b[3] == 0x2F))
                return EncodingSupported.UTF7;
            return null;
        }
    }
}
