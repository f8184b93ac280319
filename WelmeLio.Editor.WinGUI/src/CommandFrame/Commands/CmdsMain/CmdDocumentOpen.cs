using System.Windows.Forms;
using System.IO;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
    /// <summary>
    /// Command that opens one named file, or lets the user pick several files.
    /// </summary>
    public class CmdDocumentOpen : ICommand
    {
        // Familarize the constructor as private only allowing the construtor to make the instance.
        private CmdDocumentOpen()
        {
        }


        ///////////////////////////////////////////////////////////////
        //
        //			Implementation of ICommand
        //
        ///////////////////////////////////////////////////////////////
        #region Implementation of ICommand
        // This is the method that is called to execute the event and has the parameters list
        public bool Execute(ITarget target, object[] aobjParams)
        {
            // Cast the control to one we recognise
            Form_Main Main = (Form_Main)target.Control.FindForm();
            string Filename = string.Empty;

            // Get the parameter as a string, if it doesn't exist make it a blank
            Filename = aobjParams.GetParameterAt<string>(0, string.Empty);

            // An existing path given as the parameter opens at once with no dialog.
            if (File.Exists(Filename))
            {
                ExecutionContext.Current.OpenReport(Filename);
                return true;
            }
            else
            {
                using (OpenFileDialog dlgOpenFile = new OpenFileDialog())
                {
                    dlgOpenFile.Filter = ExecutionContext.Current.AscociatedFiles.MakeOpenFilter(true);
                    dlgOpenFile.Title = "Open Document";
                    dlgOpenFile.Multiselect = true;

                    if (dlgOpenFile.ShowDialog(Main) == DialogResult.OK)
                    {
                        // Each selected file is checked again before opening, and missing ones are
                        // skipped without a message.
                        foreach (string fileName in dlgOpenFile.FileNames)
                        {
                            if (File.Exists(fileName))
                            {
                                ExecutionContext.Current.OpenReport(fileName);
                            }
                        }

                        // Returns true once the dialog is accepted, even if none of the files
                        // could be opened.
                        return true;
                    }
                }
            }

            // Reached only when the dialog is cancelled.
            return false;
        }
        #endregion
    }
}
