/*
 * Works out the operating system, its version text and the runtime once, in the constructor, and
 * keeps them as read-only properties. DetectOS starts from the platform id .NET reports, then
 * tells Wine from Windows by a registry key and macOS from Linux by a system folder.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace WelmeLio.ApplicationCore.Common.Local
{
    /// <summary>What the program runs on.</summary>
    public class EnvironmentInformation
    {
        public enum BrandName
        {
            Windows,
            Wine,
            Linux,
            MacOS,
            Unknown
        }

        public EnvironmentInformation()
        {
            OSName = DetectOS();
            OSVersion = Environment.OSVersion.VersionString;
            // Mono defines Mono.Runtime; the .NET Framework does not.
            Runtime = Type.GetType("Mono.Runtime") != null ? "Mono " + Environment.Version : ".NET Framework " + Environment.Version;
        }

        public BrandName OSName { get; }

        public string OSVersion { get; }

        public string Runtime { get; }

        private static BrandName DetectOS()
        {
            switch (Environment.OSVersion.Platform)
            {
                // Both Windows platform ids take the registry check, so Wine is found under
                // either.
                case PlatformID.Win32NT:
                case PlatformID.Win32Windows:
                    // Wine leaves its own key in the registry of every prefix.
                    using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Wine"))
                        return key != null ? BrandName.Wine : BrandName.Windows;
                case PlatformID.MacOSX:
                    return BrandName.MacOS;
                case PlatformID.Unix:
                    // Mono reports macOS as Unix too.
                    return Directory.Exists("/System/Library/CoreServices") ? BrandName.MacOS : BrandName.Linux;
                // Any other platform id gives Unknown rather than failing.
                default:
                    return BrandName.Unknown;
            }
        }
    }
}
