/*
 * Opens the layout dialog for a Control_View's columns and keeps snapshots of the column layout
 * for undo and redo. Execute stores the form and view in fields because Undo and Redo later act on
 * the same view without a target. It also snapshots the view columns before the dialog opens. Undo
 * and Redo each snapshot the current columns before applying the stored one, so the two snapshots
 * trade places on every step.
 */
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.DynamicTable.ReportSource.Template;
using WelmeLio.Core.Forms.CommandStructure.Attributes;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    [CommandTargets(typeof(Control_View))]
    public class CmdLayoutEdit : ICommandUndo
    {
        private Form_Main _frmMain;
        private Control_View _cvSource;
        /// <summary>
        /// Layout from before the edit. It is null after Undo until Redo fills it again, which
        /// makes a second Undo do nothing.
        /// </summary>
        private TemplateColumnCollection _lccUndo;
        private TemplateColumnCollection _lccRedo;

        private CmdLayoutEdit() { }

        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            _frmMain = (Form_Main)target.Control.FindForm();
            _cvSource = (Control_View)target.Control;

            _lccUndo = TemplateColumnCollection.FromView(_cvSource.DataView.ViewColumns);

            using (var frmLayoutEdit = new Form_LayoutEdit())
            {
                frmLayoutEdit.Icon = _frmMain.Icon;
                frmLayoutEdit.ColumnSource = _cvSource.DataView.ViewColumns;
                // The dialog gets the live ViewColumns collection, not the snapshot, so the
                // comparison at the end sees whatever the dialog changed.
                frmLayoutEdit.CurrentLicense = ((ExecutionContextCommon)ExecutionContextForm.Current).PrimaryLicense;

                if (frmLayoutEdit.ShowDialog(_frmMain) == DialogResult.OK)
                {
                    // A SelectedColumn of -1 means no column was picked, so GotoColumn runs only
                    // when the dialog names one.
                    if (frmLayoutEdit.SelectedColumn != -1) _cvSource.GotoColumn(frmLayoutEdit.SelectedColumn);
                }
            }

            _frmMain.Activate();

            // Returns true only when the live columns differ from the snapshot, so a dialog that
            // changed nothing reports no edit.
            return _lccUndo.IsDifferentTo(_cvSource.DataView.ViewColumns);
        }
        #endregion

        #region ICommandUndo Members

        public void Undo()
        {
            if (_lccUndo != null)
            {
                _lccRedo = TemplateColumnCollection.FromView(_cvSource.DataView.ViewColumns);
                _lccUndo.ApplyTo(_cvSource.DataView.ViewColumns);
                _lccUndo = null;
            }
        }
        public void Redo()
        {
            if (_lccRedo != null)
            {
                _lccUndo = TemplateColumnCollection.FromView(_cvSource.DataView.ViewColumns);
                _lccRedo.ApplyTo(_cvSource.DataView.ViewColumns);
                _lccRedo = null;
            }
        }
        #endregion

    }
}
