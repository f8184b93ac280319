/*
 * User control offering three separator choices, a free text string, a tab or a line break,
 * through three radio buttons and a text box. The box is enabled only while the text option is
 * checked. Text, SeperatorClass and CreateSplitter all read the same radio state, checking tab
 * first, then line break, and falling back to the box's text.
 */
using System;
using System.Windows.Forms;

using WelmeLio.Core.Text.Splitter;

namespace WelmeLio.Editor.WinGUI.Controls
{
	/// <summary>
	/// Lets the user choose a text, tab or line break separator.
	/// </summary>
	public class Control_Seperator:UserControl
	{
		public enum Class
		{
			Text,
			Tab,
			LineBreak
		};

		private System.ComponentModel.IContainer components; 
		private RadioButton rbText;
		private RadioButton rbTab;
		private RadioButton rbLineBreak;
		private TextBox tbText;
		
		public Control_Seperator()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Maps the choice to a separator string. The setter picks tab for "\t", line break for
        /// "\r\n", and the text option for any other value, which is then copied into the box. A
        /// tab or line break leaves the box's previous text in place.
        /// </summary>
        public override string Text
        {
            get
            {
                if (rbTab.Checked)
                {
                    return "\t";
                }
                else if(rbLineBreak.Checked)
                {
                    return "\r\n";
                }
                return tbText.Text;
            }
            set
            {
                rbTab.Checked = value == "\t";
                rbLineBreak.Checked = value == "\r\n";
                rbText.Checked = value != "\t" && value != "\r\n";
                if (rbText.Checked)
                {
                    tbText.Text = value;
                }
            }
        }

        /// <summary>
        /// Raw box text, read and written regardless of which option is checked.
        /// </summary>
        public string SeperatorText
        {
            get
            {
                return tbText.Text;
            }
            set
            {
                tbText.Text = value;
            }
        }

        public Class SeperatorClass
        {
            get
            {
                if (rbTab.Checked)
                {
                    return Class.Tab;
                }
                else if (rbLineBreak.Checked)
                {
                    return Class.LineBreak;
                }
                return Class.Text;
            }
            set
            {
                rbTab.Checked = value == Class.Tab;
                rbLineBreak.Checked = value == Class.LineBreak;
                rbText.Checked = value == Class.Text;
            }
        }

        /// <summary>
        /// A line break uses NewLineSplitter rather than a string splitter; the text option splits
        /// on the box text exactly as typed.
        /// </summary>
        public ISplitter CreateSplitter()
        {
            if (rbTab.Checked)
            {
                return new StringSplitter("\t");
            }
            else if (rbLineBreak.Checked)
            {
                return new NewLineSplitter();
            }
            return new StringSplitter(tbText.Text);
        }

		private void Control_Seperator_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// While the box is disabled, a left click on this control that falls strictly inside the
		/// box's bounds selects the text option. With the box at (20, 0) and sized 75 by 22, a
		/// click at (50, 10) selects it, but one at X 20 does not.
		/// </summary>
		private void Control_Seperator_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(tbText.Enabled==false)
			{
				if(e.Button==MouseButtons.Left)
				{
					if(e.X>tbText.Location.X)
					{
						if(e.X<tbText.Location.X+tbText.Width)
						{
							if(e.Y>tbText.Location.Y)
							{
								if(e.Y<tbText.Location.Y+tbText.Height)
								{
									rbText.Checked=true;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checking the text option enables the box and moves focus into it, so the separator can
		/// be typed at once.
		/// </summary>
		private void rbText_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateGUI();
			if(rbText.Checked==true)
			{
				tbText.Focus();
			}
		}

		private void rbTab_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateGUI();
		}

		private void rbLineBreak_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateGUI();
		}

		void UpdateGUI()
		{
			tbText.Enabled=rbText.Checked;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// rbText starts checked, so a new control offers the text option with the box enabled.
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
            // Control_Seperator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.rbLineBreak);
            this.Controls.Add(this.rbTab);
            this.Controls.Add(this.rbText);
            this.Name = "Control_Seperator";
            this.Size = new System.Drawing.Size(230, 22);
            this.Load += new System.EventHandler(this.Control_Seperator_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_Seperator_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
