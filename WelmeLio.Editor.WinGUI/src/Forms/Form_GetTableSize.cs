/*
 * Lets the user choose a column count and a row count, each shown on a slider and a number box
 * that stay equal. Every change, from a property, a slider or a number box, goes through
 * Update_ColumnCount or Update_RowCount. These clamp the value to the slider's limits, store it,
 * and write both controls while _bUpdating is set. Update_Range must run before those updates,
 * because it sets the limits they clamp to. It takes the limits from CurrentSource's DataView, or
 * uses fixed limits when there is no source. Opening and closing the dialog register a settings
 * path.
 */
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Editor.WinGUI.ControlsView;
using Settings = WelmeLio.Core.Settings;
using WelmeLio.Core.Forms.Dialogs;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.ApplicationCore.Common;
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace WelmeLio.Editor.WinGUI.Forms
{
    /// <summary>
    /// Dialog for a column count and a row count. Each count has a slider and a number box that are
    /// kept equal and share one range.
    /// </summary>
    public class Form_GetTableSize : Form
    {
        /// <summary>
        /// Holds the value last written to both row controls. Callers read it through RowCount.
        /// </summary>
        private int _intRowCount = 0;
        private int _intColumnCount = 0;
        /// <summary>
        /// While null, Update_Range uses the fixed default limits instead of the source's column
        /// and row counts.
        /// </summary>
        private Control_View _controlView = null;
        /// <summary>
        /// Set while code writes to the controls, so the Scroll and ValueChanged events those
        /// writes raise do not feed back into the update.
        /// </summary>
        private bool _bUpdating = false;

        public Form_GetTableSize()
        {
            InitializeComponent();

            TabOrderManager objTabManager = new TabOrderManager(this);
            objTabManager.AddControlAction(ControlExtensions.EnableDoubleBuffering);
            objTabManager.AddControlAction(ControlExtensions.ReplaceDefaultFont);
            objTabManager.SetTabOrder(TabOrderManager.TabScheme.LeftToRightTopToBottom);

            // Needs the controls, so it runs after InitializeComponent. Both counts stay 0 until a
            // source or a count is set.
            Update_Range();
        }

        public Control_View CurrentSource
        {
            get
            {
                return _controlView;
            }
            set
            {
                // Assigning the same source again keeps the current counts. Only a different
                // source, including null, resets them to 1 and 1.
                if (_controlView != value)
                {
                    _controlView = value;

                    // Update_Range zeroes both counts, so the forced calls below clamp each to its
                    // minimum: a new source shows 1 column and 1 row.
                    Update_Range();
                    Update_ColumnCount(_intColumnCount, true);
                    Update_RowCount(_intRowCount, true);
                }
            }
        }
        /// <summary>
        /// The setter clamps through Update_ColumnCount. With a maximum of 100, setting 0 reads
        /// back as 1 and setting 250 reads back as 100.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return _intColumnCount;
            }
            set
            {
                Update_ColumnCount(value, false);
            }
        }
        public int RowCount
        {
            get
            {
                return _intRowCount;
            }
            set
            {
                Update_RowCount(value, false);
            }
        }

        private void Form_GotoRow_Load(object sender, EventArgs e)
        {
            Settings_Load();
        }
        /// <summary>
        /// Load and FormClosing both call into the settings methods, so the path is registered on
        /// opening and again on any close: Done, Cancel or the close box.
        /// </summary>
        private void Form_GotoRow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings_Save();
        }
        /// <summary>
        /// The slider's value is already within its limits, so the update only stores it and copies
        /// it to the number box.
        /// </summary>
        private void tbColumnCount_Scroll(object sender, EventArgs e)
        {
            if (!_bUpdating)
            {
                Update_ColumnCount(tbColumnCount.Value, false);
            }
        }
        private void nudColumnCount_Enter(object sender, EventArgs e)
        {
            // Selects the whole text so that typing replaces the number.
            nudColumnCount.Select(0, nudColumnCount.Text.Length);
        }
        private void nudColumnCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Counts are whole numbers, so the decimal point key is dropped.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
        private void nudColumnCount_KeyUp(object sender, KeyEventArgs e)
        {
            // Reading Value parses the typed text, so the slider follows each keystroke instead of
            // waiting for the box to lose focus.
            Update_ColumnCount((int)nudColumnCount.Value, false);
        }
        /// <summary>
        /// The guard drops the ValueChanged events raised when Update_ColumnCount sets Value.
        /// Spin-button clicks still pass through.
        /// </summary>
        private void nudColumnCount_ValueChanged(object sender, EventArgs e)
        {
            if (!_bUpdating)
            {
                Update_ColumnCount((int)nudColumnCount.Value, false);
            }
        }
        /// <summary>
        /// The row handlers below work the same way as the column handlers above, against the row
        /// controls and limits.
        /// </summary>
        private void tbRowCount_Scroll(object sender, EventArgs e)
        {
            if (!_bUpdating)
            {
                Update_RowCount(tbRowCount.Value, false);
            }
        }
        private void nudRowCount_Enter(object sender, EventArgs e)
        {
            nudRowCount.Select(0, nudRowCount.Text.Length);
        }
        private void nudRowCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
        private void nudRowCount_KeyUp(object sender, KeyEventArgs e)
        {
            // This handler has no _bUpdating guard. When the parsed value equals the stored count,
            // Update_RowCount writes nothing.
            Update_RowCount((int)nudRowCount.Value, false);
        }
        private void nudRowCount_ValueChanged(object sender, EventArgs e)
        {
            if (!_bUpdating)
            {
                Update_RowCount((int)nudRowCount.Value, false);
            }
        }

        /// <summary>
        /// Sets the limits of all four controls and zeroes both stored counts. It does not write
        /// any control's Value.
        /// </summary>
        private void Update_Range()
        {
            // Moving a number box's Minimum or Maximum can clamp its Value and raise ValueChanged.
            // The flag makes those handlers skip.
            _bUpdating = true;

            if (_controlView != null)
            {
                tbColumnCount.Minimum = 1;
                tbColumnCount.Maximum = _controlView.DataView.Columns.Count;
                tbColumnCount.TickFrequency = 1;

                tbRowCount.Minimum = 1;
                tbRowCount.Maximum = _controlView.DataView.Rows.Count;
                // Integer division aims at about 50 ticks: 5000 rows gives a tick every 100.
                tbRowCount.TickFrequency = _controlView.DataView.Rows.Count / 50;
            }
            else
            {
                // Without a source the limits are fixed. 100000 / 2000 gives the same 50 row ticks
                // as the source case.
                tbColumnCount.Minimum = 1;
                tbColumnCount.Maximum = 100;
                tbColumnCount.TickFrequency = 5;

                tbRowCount.Minimum = 1;
                tbRowCount.Maximum = 100000;
                tbRowCount.TickFrequency = 2000;
            }

            // The number boxes copy the slider limits, so both controls clamp to the same range.
            nudColumnCount.Minimum = tbColumnCount.Minimum;
            nudColumnCount.Maximum = tbColumnCount.Maximum;

            nudRowCount.Minimum = tbRowCount.Minimum;
            nudRowCount.Maximum = tbRowCount.Maximum;

            // Zero lies below every minimum, so the next update of each count always differs and
            // writes the controls.
            _intColumnCount = 0;
            _intRowCount = 0;

            _bUpdating = false;
        }
        /// <summary>
        /// The single path for changing the column count. It returns true when the controls were
        /// written.
        /// </summary>
        private bool Update_ColumnCount(int nNewColumnCount, bool bForce)
        {
            bool bResult = false;

            // Clamping comes first because TrackBar.Value and NumericUpDown.Value throw when set
            // outside Minimum..Maximum. For example, 250 with a maximum of 100 becomes 100.
            nNewColumnCount = Math.Max(nNewColumnCount, tbColumnCount.Minimum);
            nNewColumnCount = Math.Min(nNewColumnCount, tbColumnCount.Maximum);

            // bForce writes the controls even when the count is unchanged. The result is true only
            // when the controls were written.
            if (bForce | (_intColumnCount != nNewColumnCount))
            {
                // Setting nudColumnCount.Value raises ValueChanged. Without the flag, that handler
                // would call back into this method while the slider and box are being written.
                _bUpdating = true;

                _intColumnCount = nNewColumnCount;

                tbColumnCount.Value = _intColumnCount;
                nudColumnCount.Value = _intColumnCount;

                _bUpdating = false;

                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Works like Update_ColumnCount, using the row slider's limits and the row controls.
        /// </summary>
        private bool Update_RowCount(int nNewRowCount, bool bForce)
        {
            bool bResult = false;

            nNewRowCount = Math.Max(nNewRowCount, tbRowCount.Minimum);
            nNewRowCount = Math.Min(nNewRowCount, tbRowCount.Maximum);

            if (bForce | (_intRowCount != nNewRowCount))
            {
                _bUpdating = true;

                _intRowCount = nNewRowCount;

                tbRowCount.Value = _intRowCount;
                nudRowCount.Value = _intRowCount;

                _bUpdating = false;

                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Passes this dialog to the owning Form_Main's Help_Required. When the owner is another
        /// form or is null, nothing happens.
        /// </summary>
        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            if (Owner is Form_Main frmMain)
            {
                frmMain.Help_Required(this);
            }
        }

        /// <summary>
        /// Load and save both only register the dialog's settings path. No count is read or stored
        /// here.
        /// </summary>
        private void Settings_Load()
        {
            ((Settings.Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings).AddPath("Dialog\\GetTableSize");
        }
        private void Settings_Save()
        {
            ((Settings.Setting)((ExecutionContextCommon)ExecutionContext.Current).UserSettings).AddPath("Dialog\\GetTableSize");
        }

        /// <summary>
        /// Disposes components only on an explicit Dispose, then lets the base form dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private NumericUpDown nudRowCount;
        private TrackBar tbRowCount;
        private Button btnCancel;
        private Button btnDone;
        private GroupBox gbRowCount;
        private GroupBox gbColumnCount;
        private TrackBar tbColumnCount;
        private NumericUpDown nudColumnCount;

        /// <summary>
        /// Builds the controls and wires their events. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs hold off initialization and layout until all properties
        /// are set. The slider and number box limits are not set here, so Update_Range must run
        /// afterwards. AcceptButton and CancelButton make Enter and Esc close the dialog with OK
        /// and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudRowCount = new System.Windows.Forms.NumericUpDown();
            this.tbRowCount = new System.Windows.Forms.TrackBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.gbRowCount = new System.Windows.Forms.GroupBox();
            this.gbColumnCount = new System.Windows.Forms.GroupBox();
            this.tbColumnCount = new System.Windows.Forms.TrackBar();
            this.nudColumnCount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRowCount)).BeginInit();
            this.gbRowCount.SuspendLayout();
            this.gbColumnCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnCount)).BeginInit();
            this.SuspendLayout();
            // 
            // nudRowCount
            // 
            this.nudRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRowCount.Location = new System.Drawing.Point(226, 60);
            this.nudRowCount.Name = "nudRowCount";
            this.nudRowCount.Size = new System.Drawing.Size(78, 20);
            this.nudRowCount.TabIndex = 0;
            this.nudRowCount.ValueChanged += new System.EventHandler(this.nudRowCount_ValueChanged);
            this.nudRowCount.Enter += new System.EventHandler(this.nudRowCount_Enter);
            this.nudRowCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudRowCount_KeyPress);
            this.nudRowCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudRowCount_KeyUp);
            // 
            // tbRowCount
            // 
            this.tbRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tbRowCount.AutoSize = false;
            this.tbRowCount.Location = new System.Drawing.Point(3, 17);
            this.tbRowCount.Margin = new System.Windows.Forms.Padding(0);
            this.tbRowCount.Name = "tbRowCount";
            this.tbRowCount.Size = new System.Drawing.Size(301, 42);
            this.tbRowCount.TabIndex = 1;
            this.tbRowCount.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbRowCount.Scroll += new System.EventHandler(this.tbRowCount_Scroll);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(247, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(166, 200);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 30);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            // 
            // gbRowCount
            // 
            this.gbRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRowCount.Controls.Add(this.tbRowCount);
            this.gbRowCount.Controls.Add(this.nudRowCount);
            this.gbRowCount.Location = new System.Drawing.Point(12, 104);
            this.gbRowCount.Name = "gbRowCount";
            this.gbRowCount.Size = new System.Drawing.Size(310, 86);
            this.gbRowCount.TabIndex = 0;
            this.gbRowCount.TabStop = false;
            this.gbRowCount.Text = "Row Count";
            // 
            // gbColumnCount
            // 
            this.gbColumnCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbColumnCount.Controls.Add(this.tbColumnCount);
            this.gbColumnCount.Controls.Add(this.nudColumnCount);
            this.gbColumnCount.Location = new System.Drawing.Point(12, 12);
            this.gbColumnCount.Name = "gbColumnCount";
            this.gbColumnCount.Size = new System.Drawing.Size(310, 86);
            this.gbColumnCount.TabIndex = 4;
            this.gbColumnCount.TabStop = false;
            this.gbColumnCount.Text = "Column Count";
            // 
            // tbColumnCount
            // 
            this.tbColumnCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tbColumnCount.AutoSize = false;
            this.tbColumnCount.Location = new System.Drawing.Point(3, 17);
            this.tbColumnCount.Margin = new System.Windows.Forms.Padding(0);
            this.tbColumnCount.Name = "tbColumnCount";
            this.tbColumnCount.Size = new System.Drawing.Size(301, 42);
            this.tbColumnCount.TabIndex = 1;
            this.tbColumnCount.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbColumnCount.Scroll += new System.EventHandler(this.tbColumnCount_Scroll);
            // 
            // nudColumnCount
            // 
            this.nudColumnCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudColumnCount.Location = new System.Drawing.Point(226, 60);
            this.nudColumnCount.Name = "nudColumnCount";
            this.nudColumnCount.Size = new System.Drawing.Size(78, 20);
            this.nudColumnCount.TabIndex = 0;
            this.nudColumnCount.ValueChanged += new System.EventHandler(this.nudColumnCount_ValueChanged);
            this.nudColumnCount.Enter += new System.EventHandler(this.nudColumnCount_Enter);
            this.nudColumnCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudColumnCount_KeyPress);
            this.nudColumnCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudColumnCount_KeyUp);
            // 
            // Form_GetTableSize
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 241);
            this.Controls.Add(this.gbColumnCount);
            this.Controls.Add(this.gbRowCount);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(850, 280);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 280);
            this.Name = "Form_GetTableSize";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter Table Size";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_GotoRow_FormClosing);
            this.Load += new System.EventHandler(this.Form_GotoRow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudRowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRowCount)).EndInit();
            this.gbRowCount.ResumeLayout(false);
            this.gbColumnCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnCount)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
