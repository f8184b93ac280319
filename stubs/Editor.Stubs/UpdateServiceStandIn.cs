// STAND-IN for the maker's update service, which cannot be had. It answers the latest version
// from its own data: latest-version.txt beside it, or the version given when it is created.
using System;
using System.IO;

namespace Editor.Stubs
{
    /// <summary>Answers "version?product=..." gets with "Version=x.y.z".</summary>
    public sealed class UpdateServiceStandIn : StandInHttpServer
    {
        public const string DefaultPrefix = "http://127.0.0.1:47812/";

        private readonly Version _latest;

        public UpdateServiceStandIn(Version latest, string prefix = DefaultPrefix) : base(prefix) => _latest = latest;

        /// <summary>The version in latest-version.txt beside the stand-in.</summary>
        public static Version ReadLatestVersion() =>
            Version.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "latest-version.txt")).Trim());

        protected override string Answer(string method, string path, string query, string body)
        {
            Console.WriteLine("Update service stand-in: " + path + "?" + query + " -> " + _latest);
            return "Version=" + _latest + "\n";
        }
    }
}
