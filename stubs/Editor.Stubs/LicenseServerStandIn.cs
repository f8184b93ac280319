// STAND-IN for the maker's licence server, which cannot be had. It refuses every key: the
// editor's licence checks stay in force and the editor runs as its Lite edition.
using System;
using System.Collections.Generic;

namespace Editor.Stubs
{
    /// <summary>Answers "license/activate" and "license/check" posts with Result=REFUSED.</summary>
    public sealed class LicenseServerStandIn : StandInHttpServer
    {
        public const string DefaultPrefix = "http://127.0.0.1:47811/";

        public LicenseServerStandIn(string prefix = DefaultPrefix) : base(prefix)
        {
        }

        protected override string Answer(string method, string path, string query, string body)
        {
            var form = ParseForm(body);
            form.TryGetValue("Key", out var key);
            Console.WriteLine("Licence server stand-in: " + path + " for key '" + key + "': refused");
            return "Result=REFUSED\nMessage=This stand-in licence server accepts no keys.\n";
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            var form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in body.Split('&'))
            {
                var split = pair.IndexOf('=');
                if (split > 0) form[Uri.UnescapeDataString(pair.Substring(0, split))] = Uri.UnescapeDataString(pair.Substring(split + 1).Replace('+', ' '));
            }
            return form;
        }
    }
}
