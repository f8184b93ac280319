/*
 * Manages the main window's single open document: creating, opening, importing, refreshing, saving
 * and closing it, and keeping the tab control of views in step with it. Open, import and refresh
 * each start a background task. The task's monitor goes to a lazily created progress control. The
 * task coordinator's completion event then finishes a load, resets the undo stack and hides that
 * control. Document_SyncState builds or reuses the main view host when a document is set, and when
 * none is set it closes the secondary windows and every view host and brings back the start page.
 * Opening one secondary window closes the others, and filter and quick-find pages are extra view
 * hosts over the main view's data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Editor.Shared.FormatList;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Extensions;
using WelmeLio.Core.Forms.Background;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.ExternalEditor;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Editor.WinGUI.Code.Document;
using WelmeLio.Editor.WinGUI.Code.ExternalEditor;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Events;
using WelmeLio.Editor.WinGUI.Forms.EditJob;
using WelmeLio.Editor.WinGUI.Forms.Navigation;
using WelmeLio.Windows.API.Helper;

namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        #region Background Loading Logic

        /// <summary>
        /// Handles every completed background task. Only a task whose monitor the document
        /// recognises as its load is finished here, but the progress control is hidden and the GUI
        /// refreshed whichever task ended.
        /// </summary>
        private void TaskCoordinator_TaskComplete(object sender, TaskChangeEventArgs e)
        {
            // The null check covers a document that was closed while its load task was still
            // running.
            if ((_documentFile != null) && (_documentFile.IsDocumentLoadTask(e.Task.Monitor)))
            {
                try
                {
                    // EndLoad gets the same monitor that identified the task and may throw;
                    // anything thrown here or in the steps below is reported in one message box.
                    _documentFile.EndLoad(e.Task.Monitor);
                    // Anything on the undo stack before the load finished refers to the earlier
                    // state, so it is cleared. A clean load is the stored point; a new document
                    // has none until it is saved.
                    _cmdBroker.UndoStack.Clear();
                    if (!_documentFile.IsDirty()) _cmdBroker.UndoStack.SetStorageMarker();
                    // Only a path that exists as a file is added to the recent-files list.
                    if (_documentFile.File.FileExists) MRUListUpdate(_documentFile.File.FilePath);
                    // Columns are auto-sized here, after the load has put its data into the main
                    // view.
                    if (_cvhMainDocument != null) _cvhMainDocument.ReportView.AutoWidthColumns();
                }
                catch (Exception ex)
                {
                    // The message shown comes from the exception returned by GetInnerException
                    // rather than from the caught one.
                    ex = ex.GetInnerException();
                    MessageBox.Show("The following error occurred whilst loading the report:\n\n" + ex.Message,
                        "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // This runs after success or failure alike. A document left empty is closed with
                // both flags false, so the window stays open and the start page comes back.
                if (_documentFile.IsEmpty()) Document_Close(false, false);
                // A load can release large buffers, so a full collection is forced and the shared
                // memory cleanup is started afterwards.
                GC.Collect();
                ExecutionContext.Current.StartMemoryCleanup();
            }

            // These three calls run for every finished task, including ones that belong to no
            // document.
            TaskProgressHide();
            UpdateGUI();
            UpdateCurrentViewPosition();
        }

        #endregion

        private void _clipboardMonitor_ClipboardChanged(object sender, System.EventArgs e)
        {
            // Each clipboard change makes the shared clipboard data check again what the clipboard
            // now holds.
            ClipboardData.CheckClipboardData();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var wnd = ControlHelper.GetCurrentFocus();
            // Returning false while a text box has focus skips the form's command-key handling, so
            // the key goes on to the text box instead of to menu shortcuts.
            if (wnd is System.Windows.Forms.TextBox) return false;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Single document logic

        #region Command Related Code

        /// <summary>
        /// Returns OK without asking when no document is open or it is not dirty. For a dirty
        /// document the user either confirms losing the changes (OK or Cancel), or, when
        /// DocumentCanRefresh is false, is told why a refresh is not possible and gets Cancel.
        /// </summary>
        internal DialogResult Action_CheckRefresh()
        {
            var ret = DialogResult.OK;
            if ((_documentFile != null) && (DocumentIsDirty()))
            {
                if (DocumentCanRefresh())
                {
                    ret = MessageBox.Show(this,
                        "The current file has been changed and all changes will be lost. Do you wish to continue ?",
                        "Action Confirmation", MessageBoxButtons.OKCancel);
                }
                else
                {
                    MessageBox.Show(this,
                        "The current file has been structurally changed and cannot be safely refreshed until saved, or structural changes have been undone.",
                        "Action Issue", MessageBoxButtons.OK);
                    ret = DialogResult.Cancel;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns OK without asking when nothing is dirty, otherwise the Yes, No or Cancel answer.
        /// Yes runs CmdDocumentSave through the broker and turns into Abort when that command
        /// reports failure, so a failed save can be told apart from a declined one.
        /// </summary>
        internal DialogResult Action_CheckSave()
        {
            var ret = DialogResult.OK;
            if ((_documentFile != null) && (DocumentIsDirty()))
            {
                ret = MessageBox.Show(this, "The current file has changed. Do you wish to save ?", "Action Confirmation",
                    MessageBoxButtons.YesNoCancel);
                if ((ret == DialogResult.Yes) &&
                    (!CommandBroker.Execute(typeof(CommandFrame.Commands.CmdsView.CmdDocumentSave))))
                    ret = DialogResult.Abort;
            }

            return ret;
        }

        #endregion

        #region Shared Document Methods

        #region Menu Methods

        internal void Document_New(ColumnCollection ccNewColumns)
        {
            // The old document is closed first, so its views and undo history are gone before the
            // new main view host is created.
            Document_Close(false, false);
            // The new document is built from the given columns with no background task, so the
            // views can be refreshed at once below.
            _documentFile = DocumentFile.CreateNew(this, ccNewColumns);
            Document_SyncState(false, false);

            UpdateWindowTitle();
            UpdateCurrentView();
            UpdateCurrentViewPosition();
            UpdateGUI();
        }

        internal void Document_Open(OpenParameters openParameters, bool bDelayed)
        {
            Document_Close(false, false);
            try
            {
                // If creating the document or starting its load throws, the catch closes whatever
                // was set up, and the window returns to the start page.
                _documentFile = DocumentFile.FromFile(this, openParameters);
                // Document_SyncState reads _documentFile, so it must follow the assignment; it
                // creates the main view host before any rows arrive.
                Document_SyncState(false, false);
                // BeginLoad returns the monitor for the background load;
                // TaskCoordinator_TaskComplete completes the load when that task ends.
                TaskProgressShown(_documentFile.BeginLoad());
            }
            catch (Exception ex)
            {
                Document_Close(false, false);
                ex = ex.GetInnerException();
                MessageBox.Show("The following error occurred whilst loading the document:\n\n" + ex.Message,
                    "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            UpdateCurrentView();
            UpdateCurrentViewPosition();
            UpdateGUI();
        }

        internal void Document_NewClipboard()
        {
            Document_Close(false, false);
            try
            {
                // The clipboard document is built synchronously, so the text length and memory
                // cleanup below run here and not in the task completion handler.
                _documentFile = DocumentFile.FromClipboard(this);
                Document_SyncState(false, false);
            }
            catch (Exception ex)
            {
                Document_Close(false, false);
                ex = ex.GetInnerException();
                MessageBox.Show(this, "The following error occurred whilst opening the report:\n\n" + ex.Message,
                    "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            UpdateCurrentView();
            UpdateCurrentViewPosition();
            UpdateCurrentTextLength();
            UpdateGUI();
            GC.Collect();
            ExecutionContext.Current.StartMemoryCleanup();
        }

        internal void Document_Import(CSVReader idsSource, int[] anMappings)
        {
            // Records whether this call created the document, so a failure closes only a document
            // made here and leaves an already open one in place.
            var bNewDocument = false;
            try
            {
                if (_documentFile == null)
                {
                    _documentFile = DocumentFile.CreateNew(this);
                    Document_SyncState(false, false);
                    bNewDocument = true;
                }

                // The import runs as a background task over the source, using the column mappings
                // as given.
                TaskProgressShown(_documentFile.BeginImport(idsSource, anMappings));
            }
            catch (Exception ex)
            {
                if (bNewDocument) Document_Close(false, false);
                ex = ex.GetInnerException();
                MessageBox.Show(this, "The following error occurred whilst importing the report:\n\n" + ex.Message,
                    "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            UpdateCurrentView();
            UpdateCurrentViewPosition();
            UpdateGUI();
        }

        internal void Document_Refresh(SeparatorFormat separatorFormat)
        {
            try
            {
                // Expects an open document. BeginRefresh starts a background reload with the given
                // separator format, and its monitor drives the progress control.
                TaskProgressShown(_documentFile.BeginRefresh(separatorFormat));
            }
            catch (Exception ex)
            {
                ex = ex.GetInnerException();
                MessageBox.Show(this, "The following error occurred whilst refreshing the report:\n\n" + ex.Message,
                    "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            UpdateWindowTitle();
            UpdateCurrentView();
            UpdateGUI();
        }

        internal bool Document_Save(string strFileName)
        {
            try
            {
                // Any pending edit in the current host's edit panel is written back first, so the
                // saved data includes it.
                EditPanel_Save();
                // Saves through the main view's data view cast to ViewTable; if the cast fails,
                // the catch reports it like any other save error.
                _documentFile.Save(strFileName, (ViewTable)_cvhMainDocument.ReportView.DataView);
                // Marks the current undo position as matching the file just written.
                _cmdBroker.UndoStack.SetStorageMarker();
                MRUListUpdate(strFileName);
                UpdateWindowTitle();
                UpdateCurrentView();
            }
            catch (Exception ex)
            {
                ex = ex.GetInnerException();
                MessageBox.Show(this, "The following error occurred whilst saving the report:\n\n" + ex.Message,
                    "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns false after reporting an error and true when the save completed.
                return false;
            }

            return true;

        }

        internal bool Document_SaveView(string strFileName, Core.DynamicTable.ReportSource.Views.View viewSave)
        {
            try
            {
                // Unlike Document_Save, this leaves the undo storage marker and the recent-files
                // list unchanged.
                _documentFile.SaveView(strFileName, viewSave);
                UpdateWindowTitle();
                UpdateCurrentView();
            }
            catch (Exception ex)
            {
                ex = ex.GetInnerException();
                MessageBox.Show(this, "The following error occurred whilst saving the report:\n\n" + ex.Message,
                    "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        internal void Document_SaveColumns(string strFileName)
        {
            try
            {
                // Errors are shown to the user, but no result is returned to the caller.
                _documentFile.SaveColumns(strFileName);
            }
            catch (Exception ex)
            {
                ex = ex.GetInnerException();
                MessageBox.Show(this, "The following error occurred whilst saving the columns:\n\n" + ex.Message,
                    "Quillon CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void Document_Close(bool bCloseWindow, bool bWindowClosing)
        {
            // The local copy keeps the old document reachable after the field is cleared below.
            var doc = _documentFile;
            var bFormClose = false;

            TaskProgressHide();
            // The field is cleared before Document_SyncState runs, so that method takes its
            // teardown branch.
            _documentFile = null;
            // Closing with bWindowClosing set stops Document_SyncState from putting the start page
            // back while the window is going away.
            Document_SyncState(false, bWindowClosing);

            if (doc != null)
            {
                // The external editor cache entries for this document are removed before the
                // document itself is closed.
                ExecutionContext.Current.ExternalEditorCache.Remove(doc);
                doc.Close();
                doc = null;
                // The window may be closed only when a document was actually open. Closing with no
                // document never closes the form.
                bFormClose = true;
            }

            // The undo stack is cleared even if no document was open.
            _cmdBroker.UndoStack.Clear();
            if (bCloseWindow && bFormClose)
            {
                // With other forms open, this form closes and the first form in the list is
                // activated. With only this form, the window stays and shows the empty state.
                if (ExecutionContext.Current.Forms.Count > 1)
                {
                    Close();
                    ExecutionContext.Current.Forms[0].Activate();
                }
                else
                {
                    UpdateCurrentView();
                    UpdateWindowTitle();
                    UpdateCurrentViewPosition();
                }
            }

            // A collection is forced after closing so the memory of the closed document can be
            // reclaimed before the cleanup starts.
            GC.Collect();
            ExecutionContext.Current.StartMemoryCleanup();
        }

        private void Document_SyncState(bool bAutoHeight, bool bWindowClosing)
        {
            if (_documentFile != null)
            {
                // The cast to object makes this a plain reference comparison, bypassing any ==
                // operator the host type defines.
                if ((object)_cvhMainDocument == null)
                {
                    tcViews.SuspendLayout();
                    // The start page is removed before the main host's tab is added, so the
                    // document tab does not sit beside the start page.
                    StartPageClose();
                    _cvhMainDocument = CreateNewViewHost(_documentFile.Document, "Main Document",
                        typeof(Control_ViewDocument), bAutoHeight, cmReport, cmsReportHeader);
                    tcViews.ResumeLayout();
                }
                else
                {
                    // An existing main host is kept and only pointed at the new document's data.
                    _cvhMainDocument.ReportView.BaseSource = _documentFile.Document;
                }
            }
            else
            {
                // Hosts are collected first and closed after the loop, so closing them does not
                // change the sequence being enumerated.
                var cvhCloser = new Queue<ControlsView.Control_ViewHost>();

                // Secondary windows are closed before the hosts they read from are torn down.
                PagePerRow_Close();
                CellContentView_Close();
                CellShift_Close();

                foreach (var cfShow in GetAllViewHosts())
                {
                    // The main document host is excluded here; it is closed last below and its
                    // field is cleared.
                    if (cfShow.ReportViewType != typeof(Control_ViewDocument))
                        cvhCloser.Enqueue(cfShow);
                }

                tcViews.SuspendLayout();
                while (cvhCloser.Count > 0)
                    CloseViewHost(cvhCloser.Dequeue());

                if ((object)_cvhMainDocument != null)
                {
                    CloseViewHost(_cvhMainDocument);
                    _cvhMainDocument = null;
                }

                // The start page is shown again only when the window is not closing.
                if (!bWindowClosing) StartPageShow();

                tcViews.ResumeLayout();
            }
        }

        private void EditPanel_Save()
        {
            var cfCurrent = GetCurrentHost();
            // With no current host there is no edit panel to flush.
            if (cfCurrent == null) return;
            cfCurrent.EditPanelDoUpdate();
        }

        private void TaskProgressShown(IMonitored monitoredTask)
        {
            // The progress control is created on first use and reused while a task is running;
            // later calls only swap the monitored task.
            if (_taskProgressControl == null)
            {
                _taskProgressControl = new TaskProgressControl_Infinite();
                _taskProgressControl.Width = 300;
                _taskProgressControl.Height = 100;
                // Placed 20 pixels in from the tab control's bottom-right corner. For example,
                // Right 800 and Bottom 600 give a location of (480, 480), and the anchor keeps it
                // in that corner when the form is resized.
                _taskProgressControl.Location =
                    new Point(tcViews.Right - _taskProgressControl.Width - 20,
                        tcViews.Bottom - _taskProgressControl.Height - 20);
                _taskProgressControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                Controls.Add(_taskProgressControl);
                // Child index 0 puts it at the top of the z-order, so it is drawn above the tab
                // control.
                Controls.SetChildIndex(_taskProgressControl, 0);
            }

            _taskProgressControl.MonitoredTask = monitoredTask;
        }

        private void TaskProgressHide()
        {
            if (_taskProgressControl != null)
            {
                // The monitored task is cleared before the control is removed and disposed; the
                // next TaskProgressShown call builds a fresh control.
                _taskProgressControl.MonitoredTask = null;
                Controls.Remove(_taskProgressControl);
                _taskProgressControl.Dispose();
                _taskProgressControl = null;
            }
        }

        #endregion

        #region Popping in/out secondary windows

        internal void PagePerRow_Toggle()
        {
            // The first call opens the window and a second call closes it. Closing raises
            // FormClosed, which sends cleanup through PagePerRow_Close.
            if (_frmPagePerRow == null)
            {
                var cfCurrent = GetCurrentHost();

                // Only one secondary window is open at a time, so the current host's panel and the
                // other two windows are closed first.
                cfCurrent.ClosePanel();
                CellShift_Close();
                CellContentView_Close();

                _frmPagePerRow = new Form_PagePerRow();
                _frmPagePerRow.FormClosed += frmPagePerRow_FormClosed;
                _frmPagePerRow.PositionChanged += frmPagePerRow_PositionChanged;
                _frmPagePerRow.Icon = Icon;
                // As an owned form it stays above the main window and is minimised along with it.
                _frmPagePerRow.Owner = this;
                // This must follow the assignment to the field, because PagePerRow_ChangeSource
                // does nothing while the field is null.
                PagePerRow_ChangeSource();

                // The window is placed just after the main form's bounds, using the window's own
                // size.
                var rect = this.GetRelativeScreenPosition(Bounds,
                    FormExtensions.RelativeAlignment.After, FormExtensions.RelativeAlignment.After,
                    true, _frmPagePerRow.Size);

                _frmPagePerRow.Location = rect.Location;

                _frmPagePerRow.Show();

                // The host is put into cell-editing mode while this window is open;
                // PagePerRow_Close turns it off again.
                cfCurrent.CellEditing = true;
            }
            else
            {
                _frmPagePerRow.Close();
            }
        }

        private void frmPagePerRow_PositionChanged(object sender, System.EventArgs e)
        {
            // Moving through rows in the window selects the same row in the current grid.
            GetCurrentHost().ReportView.SelectRow(_frmPagePerRow.CurrentRow);
        }

        private void frmPagePerRow_FormClosed(object sender, FormClosedEventArgs e)
        {
            PagePerRow_Close();
        }

        private void PagePerRow_UpdateRow()
        {
            if (_frmPagePerRow != null)
            {
                var cvCurrent = GetCurrentHost().ReportView;
                // The window follows the top row of the grid's selection.
                _frmPagePerRow.CurrentRow = cvCurrent.Selection.Bounds.TopRow;
            }
        }

        private void PagePerRow_ChangeSource()
        {
            if (_frmPagePerRow != null)
            {
                var cvCurrent = GetCurrentHost().ReportView;
                _frmPagePerRow.CurrentSource = cvCurrent;
                // On a change of source the window starts at the row of the grid's current cell.
                _frmPagePerRow.CurrentRow = cvCurrent.CurrentCell.Row;
            }
        }

        internal bool PagePerRow_IsShowing()
        {
            return _frmPagePerRow != null;
        }

        internal void PagePerRow_Close()
        {
            if (_frmPagePerRow != null)
            {
                // The host is fetched before the window is disposed, so cell editing can be
                // switched off on it afterwards.
                var cfCurrent = GetCurrentHost();

                _frmPagePerRow.CurrentSource = null;

                // Handlers are detached before disposal, so the disposed window no longer calls
                // back into this form.
                _frmPagePerRow.FormClosed -= frmPagePerRow_FormClosed;
                _frmPagePerRow.PositionChanged -= frmPagePerRow_PositionChanged;
                _frmPagePerRow.Dispose();
                _frmPagePerRow = null;

                cfCurrent.CellEditing = false;

                UpdateGUI();
            }
        }

        internal void CellContentView_Toggle()
        {
            // Works like PagePerRow_Toggle, except that the host's cell-editing mode is not
            // changed.
            if (_frmCellContentView == null)
            {
                GetCurrentHost().ClosePanel();
                CellShift_Close();
                PagePerRow_Close();

                _frmCellContentView = new Form_CellContentView();
                _frmCellContentView.FormClosed += frmCellContentView_FormClosed;
                _frmCellContentView.PositionChanged += frmCellContentView_PositionChanged;
                _frmCellContentView.Icon = Icon;
                _frmCellContentView.Owner = this;
                CellContentView_ChangeSource();

                var rect = this.GetRelativeScreenPosition(Bounds,
                    FormExtensions.RelativeAlignment.After, FormExtensions.RelativeAlignment.After,
                    true, _frmCellContentView.Size);

                _frmCellContentView.Location = rect.Location;
                _frmCellContentView.Show();
            }
            else
            {
                _frmCellContentView.Close();
            }
        }

        private void frmCellContentView_PositionChanged(object sender, System.EventArgs e)
        {
            GetCurrentHost().ReportView.SelectRow(_frmCellContentView.CurrentRow);
        }

        private void frmCellContentView_FormClosed(object sender, FormClosedEventArgs e)
        {
            CellContentView_Close();
        }

        private void CellContentView_UpdateRow()
        {
            if (_frmCellContentView != null)
            {
                var cvCurrent = GetCurrentHost().ReportView;
                // Only the row follows the selection here; the column is set only when the source
                // changes.
                _frmCellContentView.CurrentRow = cvCurrent.Selection.Bounds.TopRow;
            }
        }

        private void CellContentView_ChangeSource()
        {
            if (_frmCellContentView != null)
            {
                var cvCurrent = GetCurrentHost().ReportView;
                _frmCellContentView.CurrentSource = cvCurrent;
                // Column and row both come from the grid's current cell.
                _frmCellContentView.CurrentColumn = cvCurrent.CurrentCell.Column;
                _frmCellContentView.CurrentRow = cvCurrent.CurrentCell.Row;
            }
        }

        internal bool CellContentView_IsShowing()
        {
            return _frmCellContentView != null;
        }

        internal void CellContentView_Close()
        {
            if (_frmCellContentView != null)
            {
                _frmCellContentView.CurrentSource = null;

                _frmCellContentView.FormClosed -= frmCellContentView_FormClosed;
                _frmCellContentView.PositionChanged -= frmCellContentView_PositionChanged;
                _frmCellContentView.Dispose();
                _frmCellContentView = null;

                UpdateGUI();
            }
        }

        internal void CellShift_Show(Form_CellShift.ShiftMode smMode)
        {
            // The cell-shift window is created once and then reused; later calls only change its
            // mode and bring it to the front.
            if (_frmCellShift == null)
            {
                var cfCurrent = GetCurrentHost();
                var cvCurrent = GetCurrentHost().ReportView;
                cfCurrent.ClosePanel();
                PagePerRow_Close();
                CellContentView_Close();

                _frmCellShift = new Form_CellShift();
                _frmCellShift.FormClosed += frmCellShift_FormClosed;
                _frmCellShift.Owner = this;
                // It gets the command broker so it can run commands itself; CellShift_Close clears
                // the reference.
                _frmCellShift.CommandBroker = _cmdBroker;

                // Unlike the other windows, it is placed next to the current selection's screen
                // rectangle instead of the main form's bounds.
                var rect = cvCurrent.GetSelectionScreenRect();

                var r = this.GetRelativeScreenPosition(rect,
                    FormExtensions.RelativeAlignment.After, FormExtensions.RelativeAlignment.After,
                    true, _frmCellShift.Size);

                _frmCellShift.Location = r.Location;
                _frmCellShift.Show();
            }

            _frmCellShift.Rotate = smMode;
            _frmCellShift.Activate();
        }

        private void frmCellShift_FormClosed(object sender, FormClosedEventArgs e)
        {
            CellShift_Close();
        }

        private void CellShift_ChangeSource()
        {
            // A change of source closes the cell-shift window instead of pointing it at the new
            // view.
            CellShift_Close();
        }

        private bool CellShift_IsShowing()
        {
            return _frmCellShift != null;
        }

        internal void CellShift_Close()
        {
            if (_frmCellShift != null)
            {
                _frmCellShift.CommandBroker = null;
                _frmCellShift.FormClosed -= frmCellShift_FormClosed;
                _frmCellShift.Dispose();
                _frmCellShift = null;

                UpdateGUI();
            }
        }

        #endregion

        #region External Editor Handling

        internal void ExternalEditor_Show(uint uintColumnID, ulong ulngRowID, EditorCmd editorCmd)
        {
            // Opens, through the shared cache, an external editor for the cell identified by
            // column and row IDs; the cache calls ExternalEditor_UpdateCell with the cell's
            // handle.
            ExecutionContext.Current.ExternalEditorCache.Open(Document, uintColumnID, ulngRowID, editorCmd,
                ExternalEditor_UpdateCell);
        }

        private void ExternalEditor_UpdateCell(CellHandleCached cellHandle)
        {
            // The capture command is built on the main view before SaveCell writes the edited
            // value, and is run through the broker afterwards.
            var cmd = new CmdEditCapture(_cvhMainDocument.ReportView);
            cellHandle.SaveCell();
            CommandBroker.Execute(cmd);
        }

        #endregion

        #endregion

        #region MRUList

        private void MRUListUpdate(string strFileName)
        {
            // The entry is added to the shared recent-files list, then this window's recent-files
            // menu is rebuilt from it with MRUItem_Click as the click handler.
            ExecutionContext.Current.RecentFiles.AddEntry(strFileName);
            miFileRecent.UpdateMRUFiles(ExecutionContext.Current.RecentFiles, MRUItem_Click);
        }

        #endregion

        #region StartPage

        private void StartPageCheck()
        {
            // The start page is shown exactly when no document is open.
            if (_documentFile != null) StartPageClose();
            else StartPageShow();
        }

        private void StartPageShow()
        {
            // Don't show twice
            foreach (TabPage page in tcViews.TabPages)
            {
                // A page counts as the start page when its first control is a Control_StartPage.
                if ((page.Controls.Count > 0) && (page.Controls[0] is Control_StartPage))
                    return;
            }

            var tcpStart = new TabPage("Start Page");
            var csp = new Control_StartPage();

            csp.Dock = DockStyle.Fill;
            csp.DockPadding.All = 2;
            AddAllDropable(csp);
            tcpStart.Controls.Add(csp);
            tcViews.TabPages.Insert(0, tcpStart);

            csp.SetMRUList(ExecutionContext.Current.RecentFiles);
        }

        private void StartPageClose()
        {
            // Pages are collected during the loop and removed afterwards, so TabPages is not
            // changed while it is being enumerated.
            var tcpClosing = new Stack<TabPage>();
            foreach (TabPage page in tcViews.TabPages)
            {
                var csp = page.Controls[0] as Control_StartPage;
                if ((object)csp != null)
                {
                    // Drop handling is removed before the start page control is disposed.
                    RemoveAllDropable(csp);
                    page.Controls.Clear();
                    csp.Dispose();
                    tcpClosing.Push(page);
                }
            }

            // Mono's tab control fails when the page that holds the focus is removed as its last
            // page, so the focus moves to the tab strip first.
            if (tcViews.ContainsFocus) tcViews.Focus();
            while (tcpClosing.Count > 0)
                tcViews.TabPages.Remove(tcpClosing.Pop());
        }

        #endregion

        #region Filter Pages

        internal ControlsView.Control_ViewHost CreateNewFilterPage()
        {
            tcViews.SuspendLayout();
            // Filter pages sit over the main view's data view, not the raw document, and need the
            // main host to exist.
            var cvhResult = CreateNewViewHost(_cvhMainDocument.ReportView.DataView, NextFilterPageName(),
                typeof(ControlsView.Control_ViewFilter), false, cmFilter, cmsReportHeader);
            tcViews.ResumeLayout();
            return cvhResult;
        }

        internal ControlsView.Control_ViewHost FindFilterPage(string strName)
        {
            return FindViewHost(typeof(ControlsView.Control_ViewFilter), strName);
        }

        private int CountFilterPages()
        {
            return CountViewPages(typeof(ControlsView.Control_ViewFilter));
        }

        internal void RemoveEmptyFilterPages()
        {
            var cvhCloser = new Stack<ControlsView.Control_ViewHost>();

            foreach (var cvhHost in GetAllViewHosts())
            {
                var cvFilter = cvhHost.ReportView as ControlsView.Control_ViewFilter;
                // Only filter hosts whose filter has no entries are closed; other host types give
                // null from the as cast and are skipped.
                if ((cvFilter != null) && (cvFilter.CurrentFilter.Count == 0))
                    cvhCloser.Push(cvhHost);
            }

            while (cvhCloser.Count > 0)
                CloseViewHost(cvhCloser.Pop());
        }

        private string NextFilterPageName()
        {
            var count = 1;
            // Picks the lowest free number. With "Filter 1" and "Filter 3" open, "Filter 1" is
            // found taken and "Filter 2" is returned.
            var result = string.Format("Filter {0}", count++);
            while (FindViewHost(typeof(ControlsView.Control_ViewFilter), result) != null)
                result = string.Format("Filter {0}", count++);
            return result;
        }

        #endregion

        #region QuickFind Pages

        internal bool QuickFindPage_Showing()
        {
            if (tcViews.TabCount > 0)
            {
                // True only when the quick-find page exists and is the selected tab, not merely
                // when it exists.
                var qf = FindViewHost(typeof(ControlsView.Control_ViewQuickFind), null);
                return (ViewHostToTabPage(qf) == tcViews.SelectedTab);
            }

            return false;
        }

        internal ControlsView.Control_ViewHost QuickFindPage_Show()
        {
            // At most one quick-find host is kept; an existing one is reused and only brought to
            // the front.
            var cvhResult = FindViewHost(typeof(ControlsView.Control_ViewQuickFind), null);

            if (cvhResult == null)
            {
                tcViews.SuspendLayout();
                cvhResult = CreateNewViewHost(_cvhMainDocument.ReportView.DataView, "Quick Find",
                    typeof(ControlsView.Control_ViewQuickFind), false, cmReport, cmsReportHeader);
                tcViews.ResumeLayout();
            }

            // The menu check follows the page whether it was created here or already existed.
            miViewQuickFind.Checked = true;

            ShowViewHost(cvhResult);
            return cvhResult;
        }

        internal void QuickFindPage_Close()
        {
            var cvhResult = FindViewHost(typeof(ControlsView.Control_ViewQuickFind), null);
            if (cvhResult != null) CloseViewHost(cvhResult);
            // The menu check is cleared even when there was no quick-find page to close.
            miViewQuickFind.Checked = false;
        }

        #endregion

        #region Add Views

        private ControlsView.Control_ViewHost CreateNewViewHost(IReportSource reportSource, string strName,
            Type typeView, bool bAutoHeight, System.Windows.Forms.ContextMenuStrip cmReport,
            System.Windows.Forms.ContextMenuStrip cmHeader)
        {
            // The cmReport parameter hides the form's field of the same name inside this method,
            // so the caller's menu is the one applied.
            var tcpNew = new TabPage(strName);
            // The page stays hidden while the host is built, styled and wired, and is shown only
            // at the end.
            tcpNew.Visible = false;
            var cvhNew = new Control_ViewHost();
            cvhNew.Dock = DockStyle.Fill;
            cvhNew.DockPadding.All = 2;
            tcpNew.Controls.Add(cvhNew);
            // The page is added to the tab control before the host is configured.
            tcViews.TabPages.Add(tcpNew);
            cvhNew.Name = strName;
            // The view type is set before the style, settings and data source are applied to the
            // host's report view.
            cvhNew.ReportViewType = typeView;
            ViewHostApplyStyle(cvhNew);
            ViewHostsUpdateSettings(cvhNew);
            cvhNew.ReportView.BaseSource = reportSource;
            cvhNew.ReportView.AutoHeightMode = bAutoHeight ? EditorGridView.AutoHeight.Enabled : EditorGridView.AutoHeight.Disabled;
            cvhNew.ReportView.ContextMenuReport = cmReport;
            cvhNew.ReportView.ContextMenuReportHeader = cmHeader;
            // Every host reports to the same CurrentView_ handlers, which act on whichever view
            // raised the event.
            cvhNew.PanelChanging += CurrentView_PanelChanging;
            cvhNew.PanelChanged += CurrentView_PanelChanged;
            cvhNew.SelectionChanged += CurrentView_SelectionChanged;
            cvhNew.ViewChanged += CurrentView_ViewChanged;
            cvhNew.CloseClicked += CurrentView_CloseClicked;
            cvhNew.ShowEditableRow += CurrentView_ShowEditableRow;
            AddAllDropable(cvhNew);
            tcpNew.Visible = true;
            return cvhNew;
        }

        internal void ShowViewHost(Control_ViewHost cfShow)
        {
            var tpFind = ViewHostToTabPage(cfShow);
            // A host with no matching tab page leaves the selection unchanged.
            if (tpFind != null) tcViews.SelectedTab = tpFind;
        }

        #endregion

        #endregion
    }
}
