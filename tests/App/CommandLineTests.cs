/*
 * Checks how CmdLineParsed splits arguments into file entries, slash options and the help switch.
 * It also checks that starting a program context stores the parsed arguments in its CommandLine.
 */
using System.Collections.Generic;
using System.Linq;
using WelmeLio.ApplicationCore.Common.Local;
using Xunit;

namespace Editor.Tests.App
{
    [Collection(TestContext.Collection)]
    public class CommandLineTests
    {
        [Fact]
        public void FilesAreEntriesInOrder_AbsoluteUnixPathsIncluded()
        {
            // A leading slash alone does not make an option, so the Unix absolute path stays an
            // entry beside the Windows path, in the given order.
            var parsed = new CmdLineParsed(new[] { "a.csv", "/home/user/b.csv", "C:\\data\\c.tsv" });
            Assert.Equal(new[] { "a.csv", "/home/user/b.csv", "C:\\data\\c.tsv" }, parsed.Entries);
            Assert.Empty(parsed.Options);
        }

        /// <summary>
        /// Each option splits at the colon into key and value. The key keeps its case ("fs" stays
        /// lower case), and a value that is nothing after the colon is kept as an empty string.
        /// </summary>
        [Theory]
        [InlineData("/FO:\"", "FO", "\"")]
        [InlineData("/FC:'", "FC", "'")]
        [InlineData("/FS:;", "FS", ";")]
        [InlineData("/HEAD:yes", "HEAD", "yes")]
        [InlineData("/ENC:UTF-8", "ENC", "UTF-8")]
        [InlineData("/fs:", "fs", "")]
        public void EachOptionIsKeyAndValue(string arg, string key, string value)
        {
            var parsed = new CmdLineParsed(new[] { "file.csv", arg });
            Assert.Equal(new[] { new KeyValuePair<string, string>(key, value) }, parsed.Options.ToArray());
            Assert.Equal(new[] { "file.csv" }, parsed.Entries);
        }

        [Fact]
        public void HelpSwitchIsNeitherFileNorOption()
        {
            // "/?" sets HelpRequested and is not added to Entries, while an ordinary file name
            // leaves HelpRequested false.
            var parsed = new CmdLineParsed(new[] { "/?" });
            Assert.True(parsed.HelpRequested);
            Assert.Empty(parsed.Entries);
            Assert.False(new CmdLineParsed(new[] { "x.csv" }).HelpRequested);
        }

        [Fact]
        public void StartUpParsesTheArgumentsIntoCommandLine()
        {
            // Start passes the arguments after the folder to InitialiseEnvironment, which parses
            // them into CommandLine.
            var context = TestContext.Start(TestContext.NewFolder(), "x.csv", "/FS:|");
            Assert.Equal(new[] { "x.csv" }, context.CommandLine.Entries);
            Assert.Equal("|", context.CommandLine.Options.Single(o => o.Key == "FS").Value);
        }
    }
}
