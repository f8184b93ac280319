/*
 * Writes a temporary file in a chosen encoding and checks how detection picks the encoding. A byte
 * order mark decides first, then a header line naming the encoding, then the caller's default.
 * Further tests check that command-line encoding names parse, that every header name parses back
 * to its encoding, and that created Encoding objects decode back to their enum member. They also
 * check that only the marked kinds carry a preamble.
 */
using System;
using System.IO;
using System.Text;
using WelmeLio.Core.Text.TextFile;
using Xunit;
using Enc = WelmeLio.Core.Text.TextFile.TextFileEncoding.EncodingSupported;

namespace Editor.Tests.Base
{
    /// <summary>Encoding detection by byte order mark and header line, and the /ENC: names.</summary>
    public class TextFileEncodingTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own file name and
        /// never shares a file with another; Dispose deletes it.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), "enc-" + Guid.NewGuid().ToString("N") + ".csv");

        public void Dispose() => File.Delete(_path);

        /// <summary>
        /// File.WriteAllText writes the encoding's preamble, so the file starts with a byte order
        /// mark whenever the created encoding has one.
        /// </summary>
        private void Write(Enc enc, string text) => File.WriteAllText(_path, text, TextFileEncoding.CreateEncoding(enc));

        [Theory]
        [InlineData(Enc.UTF8)]
        [InlineData(Enc.UTF16LE)]
        [InlineData(Enc.UTF16BE)]
        [InlineData(Enc.UTF32LE)]
        [InlineData(Enc.UTF32BE)]
        public void ByteOrderMarkDecidesOverTheDefault(Enc enc)
        {
            Write(enc, "a,b\r\n1,2\r\n");
            // ANSI as the default shows that the mark overrides it. With a mark and no header
            // line, the returned header is empty.
            Assert.Equal(enc, TextFileEncoding.DetectFileEncoding(_path, Enc.ANSI, out var header));
            Assert.Equal(string.Empty, header);
        }

        [Fact]
        public void WithoutMarkOrHeaderTheDefaultIsUsed()
        {
            Write(Enc.UTF8WithoutBOM, "a,b\r\n");
            Assert.Equal(Enc.ANSI, TextFileEncoding.DetectFileEncoding(_path, Enc.ANSI));
        }

        [Fact]
        public void HeaderLineWithoutMarkNamesTheEncodingAndComesBackCanonical()
        {
            // The header names cp-1252 in mixed case, and detection returns it rewritten as a
            // lower-case key with the name ANSI.
            Write(Enc.ANSI, "#Encoding=cp-1252\r\né\r\n");
            Assert.Equal(Enc.ANSI, TextFileEncoding.DetectFileEncoding(_path, Enc.UTF8WithoutBOM, out var header));
            Assert.Equal("#encoding=ANSI", header);
        }

        [Fact]
        public void HeaderLineAfterAMarkIsReturnedButTheMarkDecides()
        {
            // The header says UTF-8, but the file is UTF-16LE with a mark. Detection keeps the
            // mark's encoding yet still returns the header text.
            Write(Enc.UTF16LE, TextFileEncoding.GetEncodingHeader(Enc.UTF8) + "\r\na,b\r\n");
            Assert.Equal(Enc.UTF16LE, TextFileEncoding.DetectFileEncoding(_path, Enc.ANSI, out var header));
            Assert.Equal(TextFileEncoding.GetEncodingHeader(Enc.UTF8), header);
        }

        [Fact]
        public void UTF8HeaderWithoutMarkStaysWithoutMark()
        {
            // A UTF-8 header in a file without a mark gives UTF8WithoutBOM, not UTF8.
            Write(Enc.UTF8WithoutBOM, "#encoding=UTF-8\na\n");
            Assert.Equal(Enc.UTF8WithoutBOM, TextFileEncoding.DetectFileEncoding(_path, Enc.ANSI));
        }

        [Fact]
        public void AFirstDataLineNamingAnEncodingIsNoHeader()
        {
            // A first line holding only an encoding name has no header prefix, so it counts as
            // data: the default wins and no header is returned.
            Write(Enc.UTF8WithoutBOM, "UTF-8\r\nASCII\r\n");
            Assert.Equal(Enc.ANSI, TextFileEncoding.DetectFileEncoding(_path, Enc.ANSI, out var header));
            Assert.Equal(string.Empty, header);
        }

        [Fact]
        public void FileEncodingReadsTheTextAfterTheMark()
        {
            Write(Enc.UTF16BE, "é,ü\r\n");
            // Byte order mark detection is off here, so the text reads back without a leading
            // U+FEFF only if the returned encoding is UTF-16BE with the preamble StreamReader
            // skips.
            using var reader = new StreamReader(_path, TextFileEncoding.GetFileEncoding(_path), false, 65536);
            Assert.Equal("é,ü\r\n", reader.ReadToEnd());
        }

        [Theory]
        [InlineData("ASCII", Enc.ASCII)]
        [InlineData("ANSI", Enc.ANSI)]
        [InlineData("CP-1252", Enc.ANSI)]
        [InlineData("UTF-8", Enc.UTF8)]
        [InlineData("utf-7", Enc.UTF7)]
        [InlineData("UTF-16LE", Enc.UTF16LE)]
        [InlineData("UTF-16", Enc.UTF16BE)]
        [InlineData("UTF-16BE", Enc.UTF16BE)]
        [InlineData("UTF-32LE", Enc.UTF32LE)]
        [InlineData("UTF-32", Enc.UTF32BE)]
        [InlineData("UTF-32BE", Enc.UTF32BE)]
        public void CommandLineNamesParse(string name, Enc expected)
        {
            // Plain "UTF-16" and "UTF-32" map to big-endian, "CP-1252" maps to ANSI, and
            // lower-case "utf-7" shows that name matching ignores case.
            Assert.True(TextFileEncoding.ParseEncodingHeader(name, out var enc));
            Assert.Equal(expected, enc);
        }

        [Theory]
        [InlineData("")]
        [InlineData(null)]
        [InlineData("UTF-9")]
        [InlineData("#encoding=")]
        public void UnknownNamesDoNotParse(string name)
        {
            // Empty, null, an unknown name and a header prefix with no name all return false.
            Assert.False(TextFileEncoding.ParseEncodingHeader(name, out _));
        }

        [Fact]
        public void EveryHeaderRoundTripsToItsEncoding()
        {
            // Runs over every enum member, so a new member needs both a header name and a parse
            // rule, or this test fails.
            foreach (Enc enc in Enum.GetValues(typeof(Enc)))
            {
                Assert.True(TextFileEncoding.ParseEncodingHeader(TextFileEncoding.GetEncodingHeader(enc), out var parsed));
                // UTF8WithoutBOM is named UTF-8: the mark is the file's, not the header's.
                Assert.Equal(enc == Enc.UTF8WithoutBOM ? Enc.UTF8 : enc, parsed);
            }
        }

        [Fact]
        public void CreatedEncodingsDecodeBackAndOnlyMarkedOnesHavePreambles()
        {
            foreach (Enc enc in Enum.GetValues(typeof(Enc)))
                Assert.Equal(enc, TextFileEncoding.DecodeEncoding(TextFileEncoding.CreateEncoding(enc)));
            // The second argument does not add a mark to UTF8WithoutBOM, and false removes the one
            // UTF16LE would otherwise carry.
            Assert.Empty(TextFileEncoding.CreateEncoding(Enc.UTF8WithoutBOM, true).GetPreamble());
            Assert.Empty(TextFileEncoding.CreateEncoding(Enc.UTF16LE, false).GetPreamble());
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, TextFileEncoding.CreateEncoding(Enc.UTF8).GetPreamble());
            // ANSI is fixed to code page 1252.
            Assert.Equal(1252, TextFileEncoding.CreateEncoding(Enc.ANSI).CodePage);
        }
    }
}
