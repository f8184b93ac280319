using System;
using System.Drawing.Printing;

namespace WelmeLio.Core.Forms.Dialogs.Printing
{
    /// <summary>The print preview asks for page setup; a handler that shows its own sets Shown.</summary>
    public class ShowPageSetupEventArgs : EventArgs
    {
        public ShowPageSetupEventArgs(PrintDocument printDocument) => PrintDocument = printDocument;

        public PrintDocument PrintDocument { get; }

        /// <summary>Set when the handler showed the page setup, so the preview shows none itself.</summary>
        public bool Shown { get; set; }

        /// <summary>Set when the settings changed and the preview must be drawn again.</summary>
        public bool RefreshDocument { get; set; }
    }
}
