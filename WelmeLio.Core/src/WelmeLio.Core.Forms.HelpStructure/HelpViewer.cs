using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;

namespace WelmeLio.Core.Forms.HelpStructure
{
    /// <summary>
    /// Opens a topic of a compiled help file in the help viewer, started as "hh.exe -mapid id file".
    /// A viewer beside the program is used before the system's one.
    /// </summary>
    public static class HelpViewer
    {
        public static void ShowTopic(string helpFile, string topicId)
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var file = Path.IsPathRooted(helpFile) ? helpFile : Path.Combine(folder, helpFile);
            var local = Path.Combine(folder, "hh.exe");
            var viewer = File.Exists(local) ? local : "hh.exe";
            try
            {
                Process.Start(new ProcessStartInfo(viewer, "-mapid " + topicId + " \"" + file + "\"") { UseShellExecute = false });
            }
            catch (Win32Exception ex)
            {
                AppLog.Output.WriteError("Showing help topic " + topicId, ex);
                MessageBox.Show("The help could not be shown:\n\n" + ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
