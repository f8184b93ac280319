using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Editor.WinGUI.Wizards.ImportWizard;
using WelmeLio.Editor.WinGUI.ControlsView;
using Editor.Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	/// <summary>
	/// Command that runs the text import wizard and imports the result into the current document.
	/// </summary>
	public class CmdImportFile : ICommand
	{
        // Familarize the constructor as private only allowing the construtor to make the instance.
        private CmdImportFile()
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
            Form_Main main = (Form_Main)target.Control.FindForm();
			string strFileName = string.Empty;

			// Get the first parameter as a string, if it doesn't exist make it a blank
			strFileName = aobjParams.GetParameterAt<string>(0, string.Empty);
            
            using (FormImportTextWizard dlgImportTextWizard = new FormImportTextWizard()) 
            {
                Control_View ctrlView = main.GetCurrentView();

                // Wizard settings are kept under their own user settings path, so values from
                // earlier imports come back.
                dlgImportTextWizard.Settings = ExecutionContext.Current.UserSettings.AddPath("Dialog\\Import");
                dlgImportTextWizard.FileName = strFileName;
                // Uses the same associated-file filter as Open, so the wizard browses the same
                // file types.
                dlgImportTextWizard.FileFilter = ExecutionContext.Current.AscociatedFiles.MakeOpenFilter(true);
                dlgImportTextWizard.MaxCellSize = ExecutionContext.Current.MaxCellSize;

                // Destination columns are set only when a view exists; otherwise the wizard gets
                // no columns to map onto.
                if (ctrlView != null)
                {
                    dlgImportTextWizard.DestinationColumns = ctrlView.BaseSource.Columns;
                }
                
                if (dlgImportTextWizard.ShowDialog(main) == DialogResult.OK)
                {	
                    // we will use a CSVReader
                   CSVReader csvReader = dlgImportTextWizard.CreateCSVReader();
                   // The reader and the column mappings both come from the wizard and are passed
                   // together, so the mapping matches the reader's columns.
                   main.Document_Import(csvReader, dlgImportTextWizard.Mappings.BuildMappingArray());
                }
            }

            // Handle the event
            main.Activate();
            return true;
		}
		#endregion

		/// <summary>
		/// Shows help for a dialog control through its owner, when that owner is the main form;
		/// otherwise it does nothing.
		/// </summary>
		private void ShowHelp(Control cntrlSource,string strHelpID)
		{
			Form_Main imaOwnerForm = ((Form)cntrlSource).Owner as Form_Main;

			if(imaOwnerForm != null)
			{
				imaOwnerForm.Help_Required(cntrlSource);
			}
		}
	}
}
