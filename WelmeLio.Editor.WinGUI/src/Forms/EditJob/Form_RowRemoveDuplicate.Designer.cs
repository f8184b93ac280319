namespace WelmeLio.Editor.WinGUI.Forms.EditJob
{
    partial class Form_RowRemoveDuplicate
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbMatchCase = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbMatchCase
            // 
            this.cbMatchCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMatchCase.AutoSize = true;
            this.cbMatchCase.Location = new System.Drawing.Point(12, 289);
            this.cbMatchCase.Name = "cbMatchCase";
            this.cbMatchCase.Size = new System.Drawing.Size(82, 17);
            this.cbMatchCase.TabIndex = 4;
            this.cbMatchCase.Text = "Match case";
            this.cbMatchCase.UseVisualStyleBackColor = true;
            // 
            // Form_RowRemoveDuplicate
            // 
            this.Controls.Add(this.cbMatchCase);
            this.Message = "Rows whose values in the selected columns repeat an earlier row are removed.";
            this.Name = "Form_RowRemoveDuplicate";
            this.Text = "Remove Duplicate Rows";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbMatchCase;
    }
}
