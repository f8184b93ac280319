using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WelmeLio.ApplicationCore.Common.Local
{
    /// <summary>
    /// A parsed command line: the files to open and the /KEY:value options. An argument is an
    /// option only when it is a slash, letters and a colon ("/FS:;"), so absolute Unix paths such
    /// as "/home/user/data.csv" stay file entries.
    /// </summary>
    public class CmdLineParsed
    {
        private static readonly Regex OptionPattern = new(@"^/(?<key>[A-Za-z]+):(?<value>.*)$", RegexOptions.Singleline);
        private static readonly string[] HelpSwitches = { "/?", "-?", "/help", "-h", "--help" };

        private readonly List<string> _entries = new();
        private readonly List<KeyValuePair<string, string>> _options = new();

        public CmdLineParsed(string[] args)
        {
            foreach (var arg in args ?? new string[0])
            {
                if (Array.Exists(HelpSwitches, s => string.Equals(s, arg, StringComparison.OrdinalIgnoreCase)))
                {
                    HelpRequested = true;
                    continue;
                }

                var match = OptionPattern.Match(arg);
                if (match.Success)
                    _options.Add(new KeyValuePair<string, string>(match.Groups["key"].Value, match.Groups["value"].Value));
                else if (arg.Length > 0)
                    _entries.Add(arg);
            }
        }

        /// <summary>The file arguments, in the order given.</summary>
        public IEnumerable<string> Entries => _entries;

        /// <summary>The options in the order given; keys keep the case they were typed in.</summary>
        public IEnumerable<KeyValuePair<string, string>> Options => _options;

        /// <summary>True when one of the help switches (/? /help -h --help) was given.</summary>
        public bool HelpRequested { get; }
    }
}
