/*
 * Dialog for picking a row of a Control_View's DataView with a track bar and a numeric box. Both
 * controls show one-based row numbers, while m_nPosition holds the zero-based row. Every change
 * goes through Update_Position, which clamps the row, writes both controls under m_bUpdating so
 * their change events do not feed back, and selects the row in the view when Track Row is checked.
 * Setting CurrentSource resets the range and position. The Track Row choice is read from user
 * settings on load and written back on close.
 */
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Editor.WinGUI.ControlsView;
using System;
using System.Linq;
using System.Windows.Forms;
using WelmeLio.Core.Settings;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.Editor.WinGUI.Forms.Navigation
{
	public partial class Form_GotoRow : Form
	{
		/// <summary>
		/// Zero-based row; the controls display this value plus one.
		/// </summary>
		Int32 m_nPosition = 0;

		Control_View controlView;

		/// <summary>
		/// True while code writes control values, so the Scroll and ValueChanged handlers ignore
		/// those writes.
		/// </summary>
		Boolean m_bUpdating = false;

		#region Constructor

		public Form_GotoRow()
		{
			InitializeComponent();

			TabOrderManager tom = null;
			tom = new TabOrderManager(this);
			tom.AddControlAction(ControlExtensions.EnableDoubleBuffering);
			tom.AddControlAction(ControlExtensions.ReplaceDefaultFont);

			tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
		}

		#endregion

		#region Public Properties

		public Control_View CurrentSource
		{
			get
			{
				return this.controlView;
			}
			set
			{
				if (this.controlView != value)
				{
					this.controlView = value;
					// Update_Range also resets m_nPosition to 0, so a new source starts at its
					// first row.
					this.Update_Range();
				}

				if(this.controlView != null)
				{
					// Forced, so the controls and selection refresh even when the position is
					// unchanged.
					this.Update_Position(this.m_nPosition, true);
				}
			}
		}

		public Int32 CurrentRow
		{
			get
			{
				return this.m_nPosition;
			}
			set
			{
				this.Update_Position(value, false);
			}
		}

		#endregion

		#region Form Events

		private void Form_GotoRow_Load(Object sender, EventArgs e)
		{
			this.Settings_Load();
		}

		private void Form_GotoRow_FormClosing(Object sender, FormClosingEventArgs e)
		{
			this.Settings_Save();
		}

		#endregion

		#region TrackBar(s) Events

		private void tbLine_Scroll(Object sender, EventArgs e)
		{
			if(!this.m_bUpdating)
			{
				// Converts the one-based track bar value to a zero-based row.
				this.Update_Position(this.tbLine.Value - 1, false);
			}
		}

		#endregion

		#region NumericUpDow(s) Events

		private void nudLine_Enter(Object sender, EventArgs e)
		{
			this.nudLine.Select(0, this.nudLine.Text.Length);
		}

		private void nudLine_KeyPress(Object sender, KeyPressEventArgs e)
		{
			// Rejects the decimal point so only whole row numbers can be typed.
			if(e.KeyChar == '.')
			{
				e.Handled = true;
			}
		}

		private void nudLine_KeyUp(Object sender, KeyEventArgs e)
		{
			// Reads the value on each key release, so a typed number takes effect as it is
			// entered.
			this.Update_Position((Int32)this.nudLine.Value - 1, false);
		}

		private void nudLine_ValueChanged(Object sender, EventArgs e)
		{
			if(!this.m_bUpdating)
			{
				this.Update_Position((Int32)this.nudLine.Value - 1, false);
			}
		}

		#endregion

		#region CheckBox(s) Events

		private void cbTrackRow_CheckedChanged(Object sender, EventArgs e)
		{
			// Forced, so checking the box selects the current row at once.
			this.Update_Position((Int32)this.nudLine.Value - 1, true);
		}

		#endregion

		#region XXX_Update() Method(s)

		private void Update_Range()
		{
			this.m_bUpdating = true;

			if(this.controlView != null)
			{
				this.tbLine.Minimum = 1;
				this.tbLine.Maximum = this.controlView.DataView.Rows.Count;
				// About fifty ticks across the bar; for example, 1000 rows gives a tick every 20.
				this.tbLine.TickFrequency = this.controlView.DataView.Rows.Count / 50;

				this.nudLine.Minimum = 1;
				this.nudLine.Maximum = this.controlView.DataView.Rows.Count;
			}
			else
			{
				// With no source, both ranges collapse to 0..0.
				this.tbLine.Minimum = 0;
				this.tbLine.Maximum = 0;
				this.tbLine.TickFrequency = 1;

				this.nudLine.Minimum = 0;
				this.nudLine.Maximum = 0;
			}

			this.m_nPosition = 0;

			this.m_bUpdating = false;
		}

		private Boolean Update_Position(Int32 nNewPosition, Boolean bForce)
		{
			Boolean bReturn = false;

			if (this.controlView != null)
			{
				// Clamps into the view; for example, 120 with 100 rows becomes 99, and -3 becomes
				// 0.
				nNewPosition = Math.Max(nNewPosition, 0);
				nNewPosition = Math.Min(nNewPosition, this.controlView.DataView.Rows.Count - 1);
			}
			else
			{
				nNewPosition = 0;
			}

			// Returns true only when the controls were rewritten.
			if (bForce || this.m_nPosition != nNewPosition)
			{
				this.m_bUpdating = true;

				this.m_nPosition = nNewPosition;

				this.tbLine.Value = this.controlView != null ? this.m_nPosition + 1 : this.tbLine.Minimum;
				this.nudLine.Value = this.controlView != null ? this.m_nPosition + 1 : this.nudLine.Minimum;

				if(this.cbTrackRow.Checked 
				&& this.controlView != null)
				{
					this.controlView.SelectRow(this.m_nPosition);
				}

				this.m_bUpdating = false;

				bReturn = true;
			}

			return bReturn;
		}

		#endregion

		#region Settings_XXX Method(s)

		private void ShowHelp(Control cntrlSource, String strHelpID)
		{
			// Forwards the help request only when the owner is the main form.
			if(this.Owner is Form_Main)
			{
				(this.Owner as Form_Main).Help_Required(this);
			}
		}

		private void Settings_Load()
		{
			// Load user settings
			Setting settings = ((ExecutionContextCommon)ExecutionContext.Current).UserSettings.AddPath("Dialog\\GotoRow");

			// Track Row defaults to checked when no value is stored.
			this.cbTrackRow.Checked = settings.GetValue<Boolean>("TrackRow", true);
		}

		private void Settings_Save()
		{
			// Save user settings
			Setting settings = ((ExecutionContextCommon)ExecutionContext.Current).UserSettings.AddPath("Dialog\\GotoRow");

			// Stored under the same path that Settings_Load reads.
			settings["TrackRow"] = this.cbTrackRow.Checked;
		}

		#endregion
	}
}
