using System.Windows.Forms;
using System.IO;
using System.Text;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using WelmeLio.Core.DynamicTable.ReportSource.Template;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.Extensions;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	/// <summary>
	/// Command that creates a document whose columns come from a template file, then adds blank
	/// rows. The first parameter may name the template; otherwise the user picks one.
	/// </summary>
	public class CmdDocumentNewTemplate : ICommand
	{
		/// <summary>
		/// Number of blank rows added after creation; zero or less adds none.
		/// </summary>
		private int _intRows = 10;


		// Familarize the constructor as private only allowing the construtor to make an instance.
		private CmdDocumentNewTemplate()
		{
		}

		// Encapsulation for the properties so they can be set by the caller
		#region Properties

		public int Rows
		{
			get{return _intRows;}
			set{_intRows = value;}
		}
		
		#endregion


		#region Implementation of ICommand
		// This is the method that is called to execute the event and has the parameters list
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Cast the control to one we recognise
			Form_Main idMain = (Form_Main)target.Control.FindForm();
			string strFileName = string.Empty;

			// Get the first parameter as a string, if it doesn't exist make it empty
			strFileName = aobjParams.GetParameterAt<string>(0,string.Empty);
            
			// First check if the file exists, if not prompt
			if(!File.Exists(strFileName))
			{
                // A missing or empty path opens the template picker; cancelling leaves the name
                // unchanged, so the next existence check fails and nothing happens.
                using (Form_TemplateManage frmTemplateManage = new Form_TemplateManage())
                {
                    frmTemplateManage.Mode = Form_TemplateManage.FormMode.TemplateOpen;

                    if (frmTemplateManage.ShowDialog(idMain) == DialogResult.OK)
                    {
                        strFileName = frmTemplateManage.FileName;
                    }
                }
			}

			// they selected something valid
			if(File.Exists(strFileName))
			{
				// create a document with a template columns
                ColumnCollection colColumns;
                int intDiscardedColumns = 0;

                // Invalid template columns are dropped and counted in intDiscardedColumns, so the
                // collection can be empty even when the file loads.
                colColumns = TemplateColumnCollection.LoadTemplate(strFileName).ToColumns(ref intDiscardedColumns);

                // create the document
                if (colColumns.Count > 0)
                {
                    // With a document already open, a new window is created and idMain is rebound
                    // to it, so the blank rows and the message go to the new window rather than
                    // the current one.
                    if(idMain.HaveDocument())
                    {
                        idMain = ExecutionContext.Current.NewReportTemplate(colColumns);
                    }
                    else
                    {
                        idMain.Document_New(colColumns);
                        idMain.Activate();
                    }

                    // Blank rows are inserted only after the document exists, because they go into
                    // its current view.
                    if (_intRows > 0)
                    {
                        idMain.GetCurrentView().DataView.RowsInsertBlank(_intRows);
                    }
                }

                // output discarded columns
                if (colColumns.Count == 0 || intDiscardedColumns > 0)
                {
                    // One message covers both cases: no valid columns, where no document was made,
                    // or some columns dropped, with the count.
                    var builder = new StringBuilder();

                    if(colColumns.Count == 0)
                    { 
                        builder.Append("A document could not be created from the template '" + Path.GetFileNameWithoutExtension(strFileName) + "' because it contains no valid columns.");
                    }
                    else
                    {
                        builder.Append(intDiscardedColumns.ToString() + " column(s) could not be added from the template '" + Path.GetFileNameWithoutExtension(strFileName) + "' because they were not valid columns.");
                    }


                    MessageBox.Show(idMain, builder.ToString(), "Gridwise Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
			}

			// Always reports success, even when the user cancels or the template yields nothing.
			return true;
		}
		#endregion
	}
}
