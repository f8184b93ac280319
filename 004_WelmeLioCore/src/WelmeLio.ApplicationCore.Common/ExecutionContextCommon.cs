using System;
using System.IO;
using System.Windows.Forms;

namespace WelmeLio.ApplicationCore.Common
{
    /// <summary>The running program's context: its paths and settings.</summary>
    public abstract class ExecutionContextCommon
    {
        /// <summary>The name of the application settings file in the user data folder.</summary>
        public const string AppSettingsFileName = "Application.settings";

        /// <summary>
        /// The folder of the running product's settings and data: the user's application data
        /// folder, then the company and product of the program that was started. The editor and
        /// Editor.Extensions carry the same company and product, so both find the same files.
        /// </summary>
        public static string DefaultUserDataPath =>
            Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName), Application.ProductName);
    }
}
