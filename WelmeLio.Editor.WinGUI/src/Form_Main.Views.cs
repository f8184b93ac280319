/*
 * Hosts the main form's data views as tab pages. Each tab's first control is a Control_ViewHost,
 * and tab 0 stands for the main document's host. Closing a host detaches its event and drop
 * handlers before its tab is removed and disposed. Menu items, editing permission, status-bar
 * fields and the window title are refreshed from the selected host and the document file. Display
 * settings are pushed into each host, and files dropped on drop-enabled controls are either
 * imported into the open document or opened.
 */
using WelmeLio.ApplicationCore.Common;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.ApplicationCore.Forms.Controls;
using WelmeLio.ApplicationCore.Forms.Extensions;
using WelmeLio.Core.Architecture;
using WelmeLio.Core.Collections;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Forms.Background;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Measurement.Distance;
using WelmeLio.Core.Measurement.Distance.Units.Machine;
using WelmeLio.Core.Settings;
using WelmeLio.Editor.WinGUI.Code.Document;
using WelmeLio.Editor.WinGUI.Code.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain;
using WelmeLio.Editor.WinGUI.ControlsView;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI {
    public partial class Form_Main : Form {
        #region View Host general code [Navigation]
        /// <summary>
        /// Does nothing when the host sits on no tab. The form's handlers come off the host and,
        /// recursively, off its child controls before the tab is removed, so a closed host raises
        /// no further events into the form.
        /// </summary>
        internal void CloseViewHost(Control_ViewHost cfRemove) {
            TabPage tpSelected = ViewHostToTabPage(cfRemove);

            if (tpSelected != null) {
                // Selecting tab 0 first keeps a live host current, so the main document becomes
                // the selected view.
                if (tcViews.SelectedTab == tpSelected) {
                    tcViews.SelectedIndex = 0;
                }

                cfRemove.PanelChanging -= CurrentView_PanelChanging;
                cfRemove.PanelChanged -= CurrentView_PanelChanged;
                cfRemove.SelectionChanged -= CurrentView_SelectionChanged;
                cfRemove.ViewChanged -= CurrentView_ViewChanged;
                cfRemove.CloseClicked -= CurrentView_CloseClicked;
                cfRemove.ShowEditableRow -= CurrentView_ShowEditableRow;

                // Walks every nested child control, not just the host, because drop handlers were
                // attached to each control that allowed dropping.
                RemoveAllDropable(cfRemove);

                cfRemove.ClosePanel();
                cfRemove.ReportViewType = null;
                // Mono's tab control fails when the page that holds the focus is removed as its
                // last page, so the focus moves to the tab strip first. It is set as the form's
                // active control: Focus alone leaves that inside the page, and Mono then selects
                // the emptied tab strip during the removal.
                if (tpSelected.ContainsFocus || tpSelected.Contains(ActiveControl)) ActiveControl = tcViews;
                tcViews.TabPages.Remove(tpSelected);
                // Invalidate followed by Update repaints the tab strip at once, before the page is
                // disposed.
                tcViews.Invalidate(false);
                tcViews.Update();
                // Disposing the removed page also disposes the controls it contains, the closed
                // host among them.
                tpSelected.Dispose();
            }
        }

        #endregion

        private void UpdateGUI() {
            // Returns while a command is executing, so controls are not refreshed from a
            // half-applied change.
            if (_cmdBroker.Executing) return;
        
            Control_ViewHost currentHost = GetCurrentHost();
            bool isFilterView = false;
            bool rowView = false;
            bool showingEditView = false;

            // With no tab selected, all three flags stay false, which disables the filter menu
            // items.
            if (currentHost != null) {
                isFilterView = currentHost.ReportView is Control_ViewFilter;
                rowView = PagePerRow_IsShowing();
                showingEditView = currentHost.EditPanelVisible;
            }

            miFilterAdd.Enabled = isFilterView;
            miFilterRemove.Enabled = isFilterView;

            if (_cvhMainDocument != null) {
                // The main document's grid is locked whenever the current host shows its edit
                // panel or the page-per-row view is showing. The current host can be a tab other
                // than the main document.
                _cvhMainDocument.ReportView.EnableEditing = !showingEditView && !rowView;
            }

            // Command enablement also depends on whether a background task is running.
            CommandBroker.UpdateControls(_taskCoordinator.CurrentTask != null);
        }

        /// <summary>
        /// Each status-bar field shows "-" when there is no document or the current view has no
        /// data view.
        /// </summary>
        private void UpdateCurrentViewPosition() {
            Cell cl = Cell.Empty;
            ICellSelection cs = null;
            int? countCol = null;
            int? countRow = null;

            if (HaveDocument()) {
                var currentView = GetCurrentHost();

                if (currentView.ReportView.DataView != null) {
                    countCol = currentView.ReportView.DataView.Columns.Count;
                    countRow = currentView.ReportView.DataView.Rows.Count;
                    cl = Cell.FromICell(currentView.ReportView.CurrentCell);
                    cs = currentView.ReportView.Selection;

                    // An empty selection is treated as no selection, so the selected-cells field
                    // shows "-" instead of a zero size.
                    if (cs.IsEmpty()) {
                        cs = null;
                    }
                }

            }

            sbpColCount.Text = countCol.HasValue ? countCol.ToString() : "-";
            sbpRecCount.Text = countRow.HasValue ? countRow.ToString() : "-";
            sbpCellsSelected.Text = cs != null ? cs.Bounds.Size.ToString() : "-";
            // Without a data view, cl is still Cell.Empty and names are built from that empty
            // cell.
            sbpCurColumn.Text = cl.MakeColumnName("All");
            sbpCurRow.Text = cl.MakeRowName("All");
        }
        /// <summary>
        /// Shows the length of the formatted text in the cell only when exactly one cell is
        /// selected. Any other selection, or no document, shows "-".
        /// </summary>
        private void UpdateCurrentTextLength() {
            int? len = null;

            if (HaveDocument()) {
                var currentView = GetCurrentHost();

                if (currentView.ReportView.DataView != null) {
                    var cs = currentView.ReportView.Selection;

                    if (cs.IsSingle()) {
                        // Reads the cell at the selection's top row and left column, which is the
                        // single selected cell.
                        string strData = currentView.ReportView.DataView.GetFormatedValue(cs.Bounds.TopRow, cs.Bounds.LeftColumn);

                        len = strData.Length;
                    }
                }
            }

            sbpTextLength.Text = len.HasValue ? len.ToString() : "-";
        }

        private void UpdateCurrentView() {
            if (HaveDocument()) {
                var currentView = GetCurrentHost();

                sbpStatus.Text = "Source: " + currentView.ReportView.DataView.Name;
                // The page-per-row and cell-shift panels are re-pointed at the newly selected
                // view's data. Without a document they are closed, along with the cell content
                // view.
                PagePerRow_ChangeSource();
                CellShift_ChangeSource();
                // Mono moves the focus to the host itself even when it is already inside it, which
                // takes it out of the quick find box after each key typed there.
                if (!currentView.ContainsFocus) ActiveControl = currentView;
            } else {
                sbpStatus.Text = "No source";

                PagePerRow_Close();
                CellContentView_Close();
                CellShift_Close();
            }            
        }

        /// <summary>
        /// Runs only for the visual Lite role when the form has a banner. An empty message is
        /// passed whenever the row count is within the limit.
        /// </summary>
        private void Lite_UpdateEvaluationWarning() {
            if (_documentFile != null && ExecutionContext.Current.IsRole_LiteVisually()) {
                var eval = FormManger.FormFindBanner(this);

                if (eval != null) {
                    string strWarn = String.Empty;

                    // The test is strictly greater. A document with exactly LITE_ROW_LIMIT rows
                    // gets no note, while one with LITE_ROW_LIMIT + 1 rows does.
                    if (_documentFile.Document.Rows.Count > LITE_ROW_LIMIT) {
                        strWarn = "NOTE: the Lite version can only save " + LITE_ROW_LIMIT.ToString() + " rows!";
                    }

                    eval.ShowEvalMessage(strWarn);
                }
            }            
        }
        /// <summary>
        /// Uses the functional Lite role, not the visual role that Lite_UpdateEvaluationWarning
        /// checks.
        /// </summary>
        internal bool Lite_IsOverRowLimit() {
            return _documentFile != null && 
                ExecutionContext.Current.IsRole_LiteFunctionaly() && 
                _documentFile.Document.Rows.Count > LITE_ROW_LIMIT;
        }

        /// <summary>
        /// Applies the same limit test to a count the caller passes, in place of the document's
        /// current row count.
        /// </summary>
        internal bool Lite_IsOverRowLimit(int countTest) {
            return _documentFile != null &&
                ExecutionContext.Current.IsRole_LiteFunctionaly() &&
                countTest > LITE_ROW_LIMIT;
        }

        private void UpdateWindowTitle() {
            string strName = String.Empty;
            bool dirty = false;

            if (_documentFile != null) { // wait till the file has been created/loaded!
                var cvDoc = GetDocumentView();

                if (_documentFile.IsLoaded()) {
                    strName = _documentFile.Document.Name;

                    // The dirty check runs only when the loaded document has a non-empty name.
                    if (!String.IsNullOrEmpty(strName)) {
                        dirty = DocumentIsDirty();
                    }
                } else {
                    strName = "Opening '" + _documentFile.File.Name + "'";
                }

                if (cvDoc != null) {
                    // The document view's own title is refreshed together with the window title.
                    cvDoc.UpdateTitle();
                }
            }

            Text = ExecutionContext.Current.MakeWindowTitle(strName, dirty);
        }

        internal bool HaveDocument() {
            // A file that is still loading already counts as a document, so view and status
            // updates can run before loading finishes.
            return _documentFile != null && (_documentFile.IsLoading() || _documentFile.IsLoaded());
        }

        internal bool DocumentIsDirty() {
            // Always false when there is no main document host, whatever the file's state.
            if (_cvhMainDocument != null && HaveDocument()) {
                // A document counts as dirty when it has changes and the undo stack is not at the
                // point where it was last saved, or when commands that change persisted data lie
                // between that point and the current one.
                if ((_documentFile.IsDirty() && !_cmdBroker.UndoStack.AtStorageMarker()) || _cmdBroker.UndoStack.ContainsPersistCommands()) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the main document host exists and the file is loading or loaded.
        /// </summary>
        internal bool DocumentCanRefresh() {
            if (_cvhMainDocument != null) {
                if (HaveDocument()) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null when no tab is selected. Tab 0 maps to the _cvhMainDocument field instead
        /// of being read from the page. Every other tab's first control is cast directly, so it
        /// must be a Control_ViewHost.
        /// </summary>
        internal Control_ViewHost GetCurrentHost() {
            if (tcViews.SelectedIndex == -1) {
                return null;
            }

            if (tcViews.SelectedIndex == 0) {
                return _cvhMainDocument;
            }

            return (Control_ViewHost)tcViews.SelectedTab.Controls[0];
        }

        /// <summary>
        /// Null when no tab is selected. Otherwise this is the selected host's report view.
        /// </summary>
        internal Control_View GetCurrentView() {
            Control_ViewHost cvh = GetCurrentHost();

            if (cvh == null) {
                return null;
            }

            return cvh.ReportView;
        }

        /// <summary>
        /// Null when there is no main host or when its view is not a Control_ViewDocument.
        /// </summary>
        internal Control_ViewDocument GetDocumentView() {
            if (_cvhMainDocument != null) {
                return _cvhMainDocument.ReportView as Control_ViewDocument;
            }

            return null;
        }

        /// <summary>
        /// Lazily yields each tab's report view. Empty tabs and tabs whose first control is not a
        /// host are skipped, so callers never see a null view.
        /// </summary>
        private IEnumerable<Control_View> GetAllViews() {
            foreach (TabPage tp in tcViews.TabPages) {
                if (tp.Controls.Count > 0) {
                    if (tp.Controls[0] is Control_ViewHost cvh) {
                        yield return cvh.ReportView;
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as GetAllViews, but it yields the hosts themselves, in tab order.
        /// </summary>
        private IEnumerable<Control_ViewHost> GetAllViewHosts() {
            foreach (TabPage tp in tcViews.TabPages) {
                if (tp.Controls.Count > 0) {
                    if (tp.Controls[0] is Control_ViewHost cv) {
                        yield return cv;
                    }
                }
            }
        }
        #region View Host general code [Navigation]
        /// <summary>
        /// Matches by reference on each tab's first control and returns null when no tab holds the
        /// host. It reads Controls[0] without a count check, so every tab must contain a control.
        /// </summary>
        private TabPage ViewHostToTabPage(Control_ViewHost cvhFind) {
            foreach (TabPage tp in tcViews.TabPages) {
                if (tp.Controls[0] == cvhFind) {
                    return tp;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches the view type exactly. With a name, the tab text must also equal it; with a null
        /// name, the first host of that type in tab order is returned. Null if nothing matches.
        /// </summary>
        private Control_ViewHost FindViewHost(Type typeView, string strName) {
            foreach (TabPage tp in tcViews.TabPages) {
                if (tp.Controls[0] is Control_ViewHost cvh) {
                    if (cvh.ReportViewType == typeView) {
                        if (strName != null) {
                            if (tp.Text == strName) {
                                return cvh;
                            }
                        } else {
                            return cvh;
                        }
                    }
                }
            }

            return null;
        }

        private int CountViewPages(Type typeView) {
            int count = 0;

            foreach (var cvh in GetAllViewHosts()) {
                if (cvh.ReportViewType == typeView) {
                    count++;
                }
            }

            return count;
        }
        #endregion

        #region Large updates
        /// <summary>
        /// Each view gets BeginLargeUpdate here, and EndLargeUpdate must follow for the same views
        /// once the bulk change is done.
        /// </summary>
        private void BeginLargeUpdate() {
            foreach (var cv in GetAllViews()) {
                cv.BeginLargeUpdate();
            }
        }

        private void EndLargeUpdate() {
            foreach (var cv in GetAllViews()) {
                cv.EndLargeUpdate();
            }
        }

        #endregion

        #region View Properties [Delete]
        /// <summary>
        /// Tabs whose first control is not a host pass null, which ViewHostApplyStyle ignores.
        /// </summary>
        internal void AllViewHostsApplyStyle() {
            foreach (TabPage tp in tcViews.TabPages) {
                ViewHostApplyStyle(tp.Controls[0] as Control_ViewHost);
            }
        }

        /// <summary>
        /// The settings key is chosen by exact view type: document, filtered or quick-find. Any
        /// other view type is left unstyled.
        /// </summary>
        private void ViewHostApplyStyle(Control_ViewHost cvUpdate) {
            if (cvUpdate != null) {
                if (cvUpdate.ReportViewType == typeof(Control_ViewDocument)) {
                    ViewStyle.Style_LoadSettings(ExecutionContext.Current.UserSettings, "Appearance\\Tables", "MainDocument", cvUpdate.ReportView);
                }

                if (cvUpdate.ReportViewType == typeof(Control_ViewFilter)) {
                    ViewStyle.Style_LoadSettings(ExecutionContext.Current.UserSettings, "Appearance\\Tables", "Filtered", cvUpdate.ReportView);
                }

                if (cvUpdate.ReportViewType == typeof(Control_ViewQuickFind)) {
                    ViewStyle.Style_LoadSettings(ExecutionContext.Current.UserSettings, "Appearance\\Tables", "QuickFind", cvUpdate.ReportView);
                }
            }
        }
        internal void AllViewHostsUpdateSettings() {
            foreach (TabPage tp in tcViews.TabPages) {
                ViewHostsUpdateSettings(tp.Controls[0] as Control_ViewHost);
            }
        }
        /// <summary>
        /// Widths are stored in the unit named by MeasurementUnit, which defaults to px, and are
        /// converted to pixels. When NoMaxColumnWidth is on, which is the default, the maximum
        /// becomes -1. Otherwise MaximumColumnWidth is read, defaulting to 1000 in the stored unit.
        /// </summary>
        private void ViewHostsUpdateSettings(Control_ViewHost cvUpdate) {
            if (cvUpdate != null) {
                var prodSett = ExecutionContext.Current.UserSettings;
                var setGen = prodSett.AddPath("Appearance\\General");
                const bool NULL_MIN_COL_WIDTH = true;
                string strUnits = setGen.GetValue<string>("MeasurementUnit", "px");
                bool resetMinColWidth = setGen.GetValue<bool>("NoMaxColumnWidth", NULL_MIN_COL_WIDTH);
                Length<Pixel> px = Length<Pixel>.FromLength(LengthHelper.FromUnits(setGen.GetValue<double>("MinimumColumnWidth", 0d), strUnits));
                // The cast drops any fraction, so 12.7 px becomes a minimum width of 12.
                int minColWidth = (int)px.Value;

                cvUpdate.ReportView.ColumnWidths.MinColumnWidth = minColWidth;

                if (resetMinColWidth) {
                    // -1 is the value given for "no maximum".
                    cvUpdate.ReportView.ColumnWidths.MaxColumnWidth = -1;
                } else {
                    px = Length<Pixel>.FromLength(LengthHelper.FromUnits(setGen.GetValue<double>("MaximumColumnWidth", 1000d), strUnits));

                    int maxColWidth = (int)px.Value;

                    cvUpdate.ReportView.ColumnWidths.MaxColumnWidth = maxColWidth;
                }

                // Line numbers are shown unless the setting turns them off.
                bool com = setGen.GetValue<bool>("ShownLineNumbers", true);

                cvUpdate.ReportView.ShowLineNumbers = com;
            }
        }
        #endregion

        /// <summary>
        /// Recurses through every child. Handlers are attached only where AllowDrop was false, so
        /// no control gets them twice, but a control that already allowed dropping is not hooked.
        /// </summary>
        private void AddAllDropable(Control cnrlTarget) {
            if (!cnrlTarget.AllowDrop) {
                cnrlTarget.AllowDrop = true;
                cnrlTarget.DragEnter += cnrlTarget_DragEnter;
                cnrlTarget.DragDrop += cnrlTarget_DragDrop;
            }

            foreach (Control cntrl in cnrlTarget.Controls) {
                AddAllDropable(cntrl);
            }
        }

        /// <summary>
        /// The mirror of AddAllDropable: it unhooks only controls whose AllowDrop is still true,
        /// then visits every child.
        /// </summary>
        private void RemoveAllDropable(Control cnrlTarget) {
            if (cnrlTarget.AllowDrop) {
                cnrlTarget.AllowDrop = false;
                cnrlTarget.DragEnter -= cnrlTarget_DragEnter;
                cnrlTarget.DragDrop -= cnrlTarget_DragDrop;
            }

            foreach (Control cntrl in cnrlTarget.Controls) {
                RemoveAllDropable(cntrl);
            }
        }

        /// <summary>
        /// Offers Copy only for a file list with at least one entry. Everything else gets None, so
        /// the drop is refused.
        /// </summary>
        private void cnrlTarget_DragEnter(object sender, DragEventArgs e) {
            var effect = DragDropEffects.None;

            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (files.Length > 0) {
                    effect = DragDropEffects.Copy;
                }
            }

            e.Effect = effect;
        }

        private void cnrlTarget_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                
                if (0 < files.Length) {
                    // Ctrl alone (ModifierKeys exactly Control), with a single file and an open
                    // document, imports into that document. Any other drop opens each file in list
                    // order.
                    if (HaveDocument() && files.Length == 1 && ModifierKeys == Keys.Control) {                        
                        string strFile = files[0];
                        
                        // Paths that are not existing files, such as folders, are skipped
                        // silently.
                        if (File.Exists(strFile)) {
                            CommandBroker.Execute(typeof(CmdImportFile), strFile);
                        }
                      } else {                                                
                        foreach (string strFile in files) {                            
                            if (File.Exists(strFile)) {                       
                                CommandBroker.Execute(typeof(CmdDocumentOpen), strFile);                            
                            }
                        }
                    }
                }
            }
        }

        private void Initialize() { }
    }
}
