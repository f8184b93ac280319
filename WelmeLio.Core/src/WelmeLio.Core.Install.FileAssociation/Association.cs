/*
 * Reads, writes and removes a file-type registration under HKEY_CLASSES_ROOT. The reading
 * constructor fills the properties from the extension key, then from the program key it names,
 * that key's DefaultIcon and each shell verb's command, and stops at the first key that is
 * missing, leaving the remaining properties empty. Create writes the same keys back from the
 * properties. The two remove methods delete the extension key and the program key separately.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace WelmeLio.Core.Install.FileAssociation
{
    /// <summary>
    /// A file-type association in the registry's classes root: the extension key ".ext" names the
    /// program key (ProperName), which holds the description, icon and shell verbs.
    /// </summary>
    public class Association
    {
        /// <summary>
        /// Starts empty; set the properties before calling Create.
        /// </summary>
        public Association()
        {
        }

        /// <summary>Reads the registration of an extension; what is missing reads as empty.</summary>
        public Association(string extension)
        {
            Extension = extension;
            using var extKey = Registry.ClassesRoot.OpenSubKey(ExtensionKeyName);
            if (extKey == null) return;

            // The extension key's default value names the program key; "as string" turns a value
            // of another registry type into empty.
            ProperName = extKey.GetValue(null, string.Empty) as string ?? string.Empty;
            ContentType = extKey.GetValue("Content Type", string.Empty) as string ?? string.Empty;
            // Without a program name there is no program key to read.
            if (ProperName.Length == 0) return;

            using var progKey = Registry.ClassesRoot.OpenSubKey(ProperName);
            if (progKey == null) return;

            Description = progKey.GetValue(null, string.Empty) as string ?? string.Empty;
            using var iconKey = progKey.OpenSubKey("DefaultIcon");
            var icon = iconKey?.GetValue(null, string.Empty) as string ?? string.Empty;
            // The icon value is split at its last comma: "app.exe,2" gives IconPath "app.exe" and
            // IconIndex 2. When the text after the comma is not a number, the whole value is the
            // path and IconIndex stays 0.
            var comma = icon.LastIndexOf(',');
            if (comma >= 0 && int.TryParse(icon.Substring(comma + 1), out var index))
            {
                IconPath = icon.Substring(0, comma);
                IconIndex = index;
            }
            else
            {
                IconPath = icon;
            }

            using var shellKey = progKey.OpenSubKey("shell");
            if (shellKey == null) return;
            foreach (var verb in shellKey.GetSubKeyNames())
            {
                using var commandKey = shellKey.OpenSubKey(verb + @"\command");
                // One Command per subkey of shell; a verb without a command key gets an empty
                // command line.
                Commands.Add(new Command(verb, commandKey?.GetValue(null, string.Empty) as string ?? string.Empty));
            }
        }

        public string Extension { get; set; } = string.Empty;

        public string ProperName { get; set; } = string.Empty;

        public string ContentType { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public int IconIndex { get; set; }

        public string IconPath { get; set; } = string.Empty;

        public List<Command> Commands { get; } = new();

        /// <summary>
        /// Leading dots are trimmed before one is added, so Extension "txt" and ".txt" both give
        /// the key ".txt".
        /// </summary>
        private string ExtensionKeyName => "." + Extension.TrimStart('.');

        /// <summary>Writes the extension key and the program key with its icon and verbs.</summary>
        public void Create()
        {
            // CreateSubKey also opens an existing key, so these values overwrite an earlier
            // registration, while other values and verbs already there stay.
            using (var extKey = Registry.ClassesRoot.CreateSubKey(ExtensionKeyName))
            {
                extKey.SetValue(null, ProperName);
                if (ContentType.Length > 0) extKey.SetValue("Content Type", ContentType);
            }

            using var progKey = Registry.ClassesRoot.CreateSubKey(ProperName);
            progKey.SetValue(null, Description);
            using (var iconKey = progKey.CreateSubKey("DefaultIcon"))
            {
                // Written as "path,index", the form the reading constructor splits; an empty
                // IconPath gives ",0".
                iconKey.SetValue(null, IconPath + "," + IconIndex);
            }
            foreach (var command in Commands)
            {
                using var commandKey = progKey.CreateSubKey(@"shell\" + command.Verb + @"\command");
                commandKey.SetValue(null, command.CommandLine);
            }
        }

        /// <summary>Deletes the extension key when it names this program.</summary>
        public void RemoveExtension()
        {
            string owner;
            using (var extKey = Registry.ClassesRoot.OpenSubKey(ExtensionKeyName))
            {
                // A missing key returns quietly here; DeleteSubKeyTree would throw for it.
                if (extKey == null) return;
                owner = extKey.GetValue(null, string.Empty) as string ?? string.Empty;
            }
            // The case-insensitive comparison leaves the extension alone when another program's
            // key is named there.
            if (string.Compare(owner, ProperName, System.StringComparison.OrdinalIgnoreCase) == 0)
                Registry.ClassesRoot.DeleteSubKeyTree(ExtensionKeyName);
        }

        /// <summary>Deletes the program key with its icon and verbs.</summary>
        public void RemoveProgram()
        {
            // The key is opened only to test that it exists, so a missing program key returns
            // quietly instead of making DeleteSubKeyTree throw.
            using (var progKey = Registry.ClassesRoot.OpenSubKey(ProperName))
            {
                if (progKey == null) return;
            }
            Registry.ClassesRoot.DeleteSubKeyTree(ProperName);
        }
    }
}
