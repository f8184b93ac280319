/*
 * Lets a user pick how text is split. A drop-down chooses one of the four Class values, and a text
 * box supplies the separator or pattern for the two classes that use it. The drop-down's selection
 * handler enables and focuses the text box, Text exposes the resulting separator string, and
 * CreateSplitter turns the choice into an ISplitterToken.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeLio.Core.Text.Splitter;
using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Text.Splitter.Interface;

namespace WelmeLio.Editor.WinGUI.Controls
{
    /// <summary>
    /// Summary description for Splitter.
    /// </summary>
    public class Control_Splitter : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Text and Regular_Expression take their value from the text box; Tab and LineBreak use
        /// fixed separators and disable the box.
        /// </summary>
        public enum Class
        {

            Text,
            Regular_Expression,

            // Escape Table

            Tab ,
            LineBreak        
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cbClass;

        #region Initialization

        public Control_Splitter()
		{

			InitializeComponent();

            // The combo box lists this enum. SelectedValue returns the Value member of each entry
            // and the list shows Name. The members are set first: Mono selects the first entry as
            // soon as the source is set, and the selection handler reads SelectedValue.
            cbClass.ValueMember = "Value";
            cbClass.DisplayMember = "Name";

            cbClass.DataSource = new ListEntryCollection(typeof(Control_Splitter.Class));

        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Returns the separator the choice stands for: a tab, CR LF, or, for both text classes,
        /// the box's raw content, so a regular expression comes back as its pattern.
        /// </summary>
        public override string Text
        {
            get 
            {
                string text;

                switch( SeparatorClass)
                {
                    case Class.Tab: text = "\t"; break;
                    case Class.LineBreak: text = "\r\n"; break;
                    default: text = tbText.Text; break;
                }

                return text;
            }
        }

        [Category("Appearance"),Description("Text used by Splitter")]
        public string SeparatorText
        {
            get { return tbText.Text; }
            set { tbText.Text = value; }
        }

        [Category("Appearance"),Description("Sub-Class of Separator Class")]
        public Control_Splitter.Class SeparatorClass
        {
            // Casts the bound entry's Value; assigning selects the matching entry and, through
            // SelectedIndexChanged, updates the text box.
            get 
            { 
                return (Control_Splitter.Class)cbClass.SelectedValue; 
            }
            set 
            { 
                cbClass.SelectedValue = value; 
            }
        }
        
        /// <summary>
        /// Return Separation Object of this control
        /// </summary>
        public ISplitterToken CreateSplitter()
        {

            // Each class maps to one splitter. Text falls to the default and splits on the literal
            // box content, while Regular_Expression passes the same content to RegexSplitter as a
            // pattern.
            switch(SeparatorClass)
            {
                case Class.Tab: return new StringSplitter("\t");
                case Class.LineBreak: return new NewLineSplitter();
                case Class.Regular_Expression: 

                    return new RegexSplitter(tbText.Text);
                default: return new StringSplitter(tbText.Text);
            }
        }

        #endregion Public Interface

        #region GUI Maintenance
        
        private void Control_Splitter_Load(object sender, System.EventArgs e)
        {
        }

        private void cbClass_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateGUI();

            // Focus moves to the box only when it has just been enabled, so the separator can be
            // typed right away.
            if (IsTextClass())
                tbText.Focus();
        }

        /// <summary>
        /// The box is enabled only for classes that read it; its content is kept while disabled, so
        /// switching back shows it again.
        /// </summary>
        private void UpdateGUI()
        {
            tbText.Enabled = IsTextClass();
        }

        private bool IsTextClass()
        {
            switch( this.SeparatorClass)
            {
                case Class.Text :
                case Class.Regular_Expression :
                    return true ;

                default :
                    return false;
            }
        }
        #endregion  // GUI Maintenance

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbText = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbClass = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbText.Location = new System.Drawing.Point(129, 3);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(286, 22);
            this.tbText.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tbText, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbClass, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(418, 28);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // cbClass
            // 
            this.cbClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FormattingEnabled = true;
            this.cbClass.Location = new System.Drawing.Point(3, 3);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(120, 21);
            this.cbClass.TabIndex = 4;
            this.cbClass.SelectedIndexChanged += new System.EventHandler(this.cbClass_SelectedIndexChanged);
            // 
            // Control_Splitter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Control_Splitter";
            this.Size = new System.Drawing.Size(418, 28);
            this.Load += new System.EventHandler(this.Control_Splitter_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
