using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Text.RuleEngine.RuleProcessors;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Targets;

namespace WelmeLio.Editor.WinGUI.ControlsPanel
{
    /// <summary>
    /// Side panel for Find, Replace and the rule toolbox. It builds the text rule the move and
    /// commit commands run over its scope, and shows their outcome on its status line.
    /// </summary>
    public partial class Control_PanelToolbox : Control_Panel
    {
        public enum Mode
        {
            None,
            Find,
            Replace,
            Toolbox
        }

        #region Private Members

        private Mode _mode = Mode.None;
        private bool _bHoldSelectionTrack;
        private CellRect _crScope = CellRect.Empty;

        #endregion

        #region Constructor

        public Control_PanelToolbox()
        {
            InitializeComponent();

            cbRule.DataSource = new ListEntryCollection(typeof(Processor_Transform.Kind));
            cbRule.ValueMember = "Value";
            cbRule.DisplayMember = "Name";

            TabOrderManager manager = new TabOrderManager(this);
            manager.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            manager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            UpdateMode();
        }

        #endregion

        #region Public Interface

        public Mode ActionMode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                UpdateMode();
            }
        }

        public bool ApplyToSelection
        {
            get { return rbSelection.Checked; }
        }

        public bool WrapSearch
        {
            get { return cbWrap.Checked; }
        }

        /// <summary>
        /// While set, selection changes made by a search do not reset the scope.
        /// </summary>
        public bool HoldSelectionTrack
        {
            set { _bHoldSelectionTrack = value; }
        }

        /// <summary>
        /// Iterates the selection the panel last tracked, or the whole view.
        /// </summary>
        public ICellIterator CreateSelecionIterator()
        {
            if (ApplyToSelection)
                return new CellIterator(ReportView.DataView, _crScope);

            return new CellIterator(ReportView.DataView);
        }

        /// <summary>
        /// The rule of the panel's inputs, or null after telling the user the find text is not a
        /// valid regular expression.
        /// </summary>
        public Processor_Base CreateProcessor()
        {
            if (_mode == Mode.Toolbox)
                return new Processor_Transform((Processor_Transform.Kind)cbRule.SelectedValue);

            try
            {
                // Find passes no replacement, so the rule only matches.
                return new Processor_Replace(tbFind.Text, _mode == Mode.Replace ? tbReplace.Text : null,
                    cbMatchCase.Checked, cbWholeCell.Checked, cbRegex.Checked);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(FindForm(), $"Cannot search for '{tbFind.Text}' - it is not a valid regular expression:\n\n{ex.Message}",
                    "Regular Expression Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// False while Find or Replace has no find text, a rule that finds nothing; the toolbox
        /// rules need no text.
        /// </summary>
        public bool HasRule()
        {
            return _mode == Mode.Toolbox || tbFind.Text.Length > 0;
        }

        public void UpdateActionMessage(string text, bool bChanged)
        {
            lblMessage.ForeColor = bChanged ? SystemColors.HotTrack : SystemColors.ControlText;
            lblMessage.Text = text;
        }

        /// <summary>
        /// The transform rules of the toolbox are the pro tools; find and replace are not.
        /// </summary>
        public bool IsProTool()
        {
            return _mode == Mode.Toolbox;
        }

        #endregion

        #region Private Methods

        private void ReportView_SelectionChanged(object sender, EventArgs e)
        {
            if (!_bHoldSelectionTrack)
                UpdateSelectionTrack();
        }

        protected override void OnEnter(EventArgs e)
        {
            if (tbFind.Visible)
                tbFind.Focus();

            base.OnEnter(e);
        }

        /// <summary>
        /// Keys typed in the find and replace boxes are for their text, as the main window lets them
        /// through to a text box (Mono asks the menus already from this panel).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return !(ActiveControl is TextBox) && base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Protected Methods

        protected override void OnHostViewChanging()
        {
            if (ReportView != null)
                ReportView.SelectionChanged -= ReportView_SelectionChanged;

            base.OnHostViewChanging();
        }

        protected override void OnHostViewChanged()
        {
            if (ReportView != null)
            {
                ReportView.SelectionChanged += ReportView_SelectionChanged;
                UpdateSelectionTrack();
            }

            base.OnHostViewChanged();
        }

        #endregion

        #region Command Methods

        protected internal override Target CreateCommandTarget()
        {
            return new TargetToolBoxPanel(this);
        }

        protected override void InitializeCommands(CommandBroker commandBroker)
        {
            commandBroker.SourceControls.Add(btnPrev, typeof(CmdMovePrev));
            commandBroker.SourceControls.Add(btnNext, typeof(CmdMoveNext));
            commandBroker.SourceControls.Add(btnApply, typeof(CmdComitEditToolBox));
            commandBroker.SourceControls.Add(llblCancel, typeof(CmdCancel));
            base.InitializeCommands(commandBroker);
        }

        protected override void RemoveCommands(CommandBroker commandBroker)
        {
            commandBroker.SourceControls.Remove(btnPrev);
            commandBroker.SourceControls.Remove(btnNext);
            commandBroker.SourceControls.Remove(btnApply);
            commandBroker.SourceControls.Remove(llblCancel);
            base.RemoveCommands(commandBroker);
        }

        #endregion

        #region Update GUI Methods

        /// <summary>
        /// A single cell is where a search stands, not a range to search, so only a larger
        /// selection becomes the scope.
        /// </summary>
        private void UpdateSelectionTrack()
        {
            ICellSelection sel = ReportView.Selection;

            _crScope = (sel.IsEmpty() || sel.IsSingle()) ? CellRect.Empty : sel.Bounds;

            rbSelection.Enabled = !_crScope.IsEmpty();
            rbSelection.Checked = !_crScope.IsEmpty();
            rbWholeDocument.Checked = _crScope.IsEmpty();
        }

        private void UpdateMode()
        {
            bool bText = _mode == Mode.Find || _mode == Mode.Replace;

            lblFind.Visible = tbFind.Visible = bText;
            lblReplace.Visible = tbReplace.Visible = _mode == Mode.Replace;
            lblRule.Visible = cbRule.Visible = _mode == Mode.Toolbox;
            cbMatchCase.Visible = cbWholeCell.Visible = cbRegex.Visible = bText;
            btnApply.Visible = _mode == Mode.Replace || _mode == Mode.Toolbox;
            btnApply.Text = _mode == Mode.Replace ? "Replace All" : "Apply";

            switch (_mode)
            {
                case Mode.Find: UpdateTitle("Find"); break;
                case Mode.Replace: UpdateTitle("Replace"); break;
                case Mode.Toolbox: UpdateTitle("Toolbox"); break;
                default: UpdateTitle(string.Empty); break;
            }

            UpdateActionMessage(string.Empty, false);
        }

        #endregion
    }
}
