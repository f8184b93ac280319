using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.DynamicTable.Extensions;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
    /// <summary>
    /// Command that creates a blank document from a user-edited schema, starting with a set column
    /// count, then adds blank rows.
    /// </summary>
    public class CmdDocumentNew : ICommand
    {
        private int _intColumns = 20;
        private int _intRows = 10;

        // Familarize the constructor as private only allowing the construtor to make an instance.
        private CmdDocumentNew()
        {
        }

        // Encapsulation for the properties so they can be set by the caller
        #region Properties

        public int Columns
        {
            get{return _intColumns;}
            set {_intColumns = value;}
        }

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

            // Show the schema edit dialog, passing our new columns
            using (Form_SchemaEditSimple dlgSchemaEdit = new Form_SchemaEditSimple())
            {
                // Starts with _intColumns columns, which the schema dialog then edits in place.
                // The same collection object is used when the document is created.
                ColumnCollection colColumns = new ColumnCollection(_intColumns);
                

                dlgSchemaEdit.Schema = colColumns;
                dlgSchemaEdit.CurrentLicense = ExecutionContextForm.Current.PrimaryLicense;

                // if there is a document open, then we create in a new document where the template is
                if (dlgSchemaEdit.ShowDialog(idMain) == DialogResult.OK)
                {
                    if (idMain.HaveDocument())
                    {
                        // With a document open, idMain becomes the new window, so the rows are
                        // inserted there.
                        idMain = ExecutionContext.Current.NewReportTemplate(colColumns);                        
                    }
                    else
                    {
                        // create the document
                        idMain.Document_New(colColumns);
                    }

                    // No rows are added when Rows is zero or negative.
                    if (_intRows > 0)
                    {
                        idMain.GetCurrentView().DataView.RowsInsertBlank(_intRows);
                    }
                 }
            }

            // Activates whichever form idMain points to, which after the branch above may be the
            // new window.
            idMain.Activate();
            return true;
        }
        #endregion
    }
}
