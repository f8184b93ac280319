/*
 * Fills a FileListCompiler with file-type groups from three sources: a fixed extension list, the
 * child keys of a settings node, and the registry classes whose default value names the editor.
 * Each entry is added as Add(group).Add(extension), mostly under the current product name.
 */
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Settings;
using System.Collections.Generic;

namespace WelmeLio.Editor.WinGUI.Extensions
{
    public static class FileListCompilerExtensions
    {
        public static void AddStandardExtensions(this FileListCompiler flcTarget)
        {
            flcTarget.Add(ExecutionContext.Current.ProductName).Add("csv");
            flcTarget.Add(ExecutionContext.Current.ProductName).Add("tsv");
            flcTarget.Add(ExecutionContext.Current.ProductName).Add("psv");
            flcTarget.Add(ExecutionContext.Current.ProductName).Add("tab");
            flcTarget.Add("Text Files").Add("txt");
        }
        public static void AddSettingExtensions(this FileListCompiler flcTarget, Setting setRoot)
        {
            // Each child key becomes an extension; a node with no children adds nothing.
            foreach (KeyValuePair<string, Setting> set1 in setRoot.Children)
            {
                flcTarget.Add(ExecutionContext.Current.ProductName).Add(set1.Key);
            }
        }
        public static void AddRegisteredExtensions(this FileListCompiler flcTarget)
        {
            Microsoft.Win32.RegistryKey regRoot = Microsoft.Win32.Registry.ClassesRoot;
            Microsoft.Win32.RegistryKey regLevel1;
            string str1;
            foreach (string rawExtension in regRoot.GetSubKeyNames())
            {
                regLevel1 = regRoot.OpenSubKey(rawExtension);
                if (regLevel1 != null)
                {
                    // GetValue(null, string.Empty) reads the key's default value, and a missing
                    // default compares as empty, so it never matches; the comparison ignores case.
                    if (string.Compare((string)(regLevel1.GetValue(null, string.Empty)), "WelmeLio.Editor", true) == 0)
                    {
                        // Subkey names are raw registry names, so they pass through CleanExtension
                        // before being added.
                        str1 = FileListCompiler.CleanExtension(rawExtension);
                        flcTarget.Add(ExecutionContext.Current.ProductName).Add(str1);
                    }
                    // Closed inside the null check, so only keys that actually opened are closed.
                    regLevel1.Close();
                }
            }
            regRoot.Close();
        }
    }
}
