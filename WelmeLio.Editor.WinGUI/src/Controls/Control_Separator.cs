/*
 * Lets the user pick a separator through three radio buttons and a text box: typed characters, a
 * tab or a line break. Text returns the resolved separator string, while SeparatorText and
 * SeparatorClass read or set the raw box content and the chosen mode separately. Each radio change
 * runs UpdateGUI, which enables the box only in characters mode. A left click over the disabled
 * box switches back to that mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core;

namespace WelmeLio.Editor.WinGUI.Controls
{
	public class Control_Separator : UserControl
	{
		public enum Class
		{
			Characters,
			Tab,
			LineBreak
		}

		private System.ComponentModel.IContainer components = null;
		private RadioButton rbText;
		private RadioButton rbTab;
		private RadioButton rbLineBreak;
		private TextBox tbText;

		public Control_Separator()
		{
			InitializeComponent();

		}
		/// <summary>
		/// Only the getter is overridden, so assigning Text still goes to the UserControl's base
		/// text and does not touch tbText. In characters mode an empty box yields an empty
		/// separator.
		/// </summary>
		public override string Text
		{
			get
			{
				if (rbTab.Checked == true)
					return "\t";
				if (rbLineBreak.Checked == true)
					return "\r\n";
				return tbText.Text;
			}
		}
		public string SeparatorText
		{
			get { return tbText.Text; }
			set { tbText.Text = value; }
		}
		/// <summary>
		/// The setter writes all three buttons, so a value outside the enum unchecks every button.
		/// The getter then reports Characters, because that is its fallback when neither Tab nor
		/// LineBreak is checked.
		/// </summary>
		public Class SeparatorClass
		{
			get
			{
				if (rbTab.Checked == true)
					return Class.Tab;
				if (rbLineBreak.Checked == true)
					return Class.LineBreak;
				return Class.Characters;
			}
			set
			{
				rbTab.Checked = value == Class.Tab;
				rbLineBreak.Checked = value == Class.LineBreak;
				rbText.Checked = value == Class.Characters;
			}
		}

		#region -= UI Events =-

		private void Control_Separator_Load(object sender, EventArgs e)
		{

		}

		// -----------------------------------------------------------------------------
		private void Control_Separator_MouseDown(object sender, MouseEventArgs e)
		{
			// -----------------------------------------------------------------------------
			// If the text is enable and they click on the text, don't worry about
			// changing the text button because they radio button will auto change
			// -----------------------------------------------------------------------------
			if (tbText.Enabled == true)
				return;

			// -----------------------------------------------------------------------------
			// Make sure its the left button being clicked
			// -----------------------------------------------------------------------------
			if (e.Button != MouseButtons.Left)
				return;

			// -----------------------------------------------------------------------------
			// Is this in the bounds of the text box
			// -----------------------------------------------------------------------------
			if (e.X <= tbText.Location.X)
				return;
			// The bounds tests are strict. With the text box at (20,0) and sized 75x22, only X
			// from 21 to 94 and Y from 1 to 21 count as inside.
			if (e.X >= tbText.Location.X + tbText.Width)
				return;
			if (e.Y <= tbText.Location.Y)
				return;
			if (e.Y >= tbText.Location.Y + tbText.Height)
				return;
			rbText.Checked = true;
		}
		private void rbText_CheckedChanged(object sender, EventArgs e)
		{
			// UpdateGUI runs before Focus so the box is already enabled, since a disabled text box
			// cannot take focus.
			UpdateGUI();
			if (rbText.Checked == true)
				tbText.Focus();
		}
		private void rbTab_CheckedChanged(object sender, EventArgs e)
		{
			UpdateGUI();
		}
		private void rbLineBreak_CheckedChanged(object sender, EventArgs e)
		{
			UpdateGUI();
		}
		#endregion

		private void UpdateGUI()
		{
			// -----------------------------------------------------------------------------
			// reflect the enabling and disbaling of text input.
			// -----------------------------------------------------------------------------
			tbText.Enabled = rbText.Checked;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The CheckedChanged handlers are attached after rbText.Checked is set to true. No handler
		/// runs for that initial state, and tbText keeps its default enabled state.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbText = new System.Windows.Forms.RadioButton();
			this.rbTab = new System.Windows.Forms.RadioButton();
			this.rbLineBreak = new System.Windows.Forms.RadioButton();
			this.tbText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// rbText
			// 
			this.rbText.AutoSize = true;
			this.rbText.Checked = true;
			this.rbText.Location = new System.Drawing.Point(0, 4);
			this.rbText.Name = "rbText";
			this.rbText.Size = new System.Drawing.Size(14, 13);
			this.rbText.TabIndex = 0;
			this.rbText.TabStop = true;
			this.rbText.UseVisualStyleBackColor = true;
			this.rbText.CheckedChanged += new System.EventHandler(this.rbText_CheckedChanged);
			// 
			// rbTab
			// 
			this.rbTab.AutoSize = true;
			this.rbTab.Location = new System.Drawing.Point(101, 2);
			this.rbTab.Name = "rbTab";
			this.rbTab.Size = new System.Drawing.Size(44, 17);
			this.rbTab.TabIndex = 1;
			this.rbTab.TabStop = true;
			this.rbTab.Text = "Tab";
			this.rbTab.UseVisualStyleBackColor = true;
			this.rbTab.CheckedChanged += new System.EventHandler(this.rbTab_CheckedChanged);
			// 
			// rbLineBreak
			// 
			this.rbLineBreak.AutoSize = true;
			this.rbLineBreak.Location = new System.Drawing.Point(151, 2);
			this.rbLineBreak.Name = "rbLineBreak";
			this.rbLineBreak.Size = new System.Drawing.Size(75, 17);
			this.rbLineBreak.TabIndex = 2;
			this.rbLineBreak.TabStop = true;
			this.rbLineBreak.Text = "Line break";
			this.rbLineBreak.UseVisualStyleBackColor = true;
			this.rbLineBreak.CheckedChanged += new System.EventHandler(this.rbLineBreak_CheckedChanged);
			// 
			// tbText
			// 
			this.tbText.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbText.Location = new System.Drawing.Point(20, 0);
			this.tbText.Name = "tbText";
			this.tbText.Size = new System.Drawing.Size(75, 22);
			this.tbText.TabIndex = 3;
			// 
			// Control_Separator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbText);
			this.Controls.Add(this.rbLineBreak);
			this.Controls.Add(this.rbTab);
			this.Controls.Add(this.rbText);
			this.Name = "Control_Separator";
			this.Size = new System.Drawing.Size(230, 22);
			this.Load += new System.EventHandler(this.Control_Separator_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_Separator_MouseDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
