using WelmeLio.Core.Forms.Collections;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.Forms.Extensions;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Editor.WinGUI.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.Code.SettingsSpecialised;
using WelmeLio.Core.Measurement.Distance.Interface;
using WelmeLio.Core.Measurement.Distance;
using WelmeLio.Core.Architecture.Logging;


namespace WelmeLio.Editor.WinGUI
{
	/// <summary>
	/// Form that provides the means to change application specific options
	/// </summary>
	public partial class Form_Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Enumeration providing references to each property page
		/// </summary>
		public enum OptionsPage { General, ClipboardFormats, GridOptions, Editors };

		#region Variables

		/// <summary>
		/// Set while values are being converted between units
		/// </summary>
		private bool _bInConvert = false;

		/// <summary>
		/// Stored style name before it is changed
		/// </summary>
		private string _strLastStyle = string.Empty;

		#endregion

		#region Initialisation/Settings Storage

		/// <summary>
		/// Default constructor
		/// </summary>
		public Form_Options()
		{
			InitializeComponent();

			// Set initial height
			Height = 350;
			
			// Set table layout panel column width
			tlpView.Width = (pnlView.Width - tlpView.Margin.Right);

			// Store index in tag
			lnkReportBackColor.Tag = 0;
			lnkHeadBackColor.Tag = 1;
			lnkReportAltBackColor.Tag = 2;
			
			// Fill selection lists
			InitialiseEncodings();
			// The preview is filled in the constructor so that the first style load in Load
			// already has rows to render.
			InitialisePreview();

			// Set default tab order
			TabOrderManager mOrder = new TabOrderManager(this);
			// Both actions are registered before SetTabOrder is called.
			mOrder.AddControlAction(Core.Forms.Extensions.ControlExtensions.EnableDoubleBuffering);
			mOrder.AddControlAction(WelmeLio.Core.Forms.Extensions.ControlExtensions.ReplaceDefaultFont);
													
			// Set the tab order
			mOrder.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
		}

		/// <summary>
		/// Event fired when form loads
		/// </summary>
		private void Form_Options_Load(object sender, System.EventArgs e)
		{
			// Fill sort options box
			this.cbHeaderDCAction.DataSource = new ListEntryCollection(typeof(ExecutionContext.HeaderAction));
			// Settings_Save casts each selected item to ListEntry, so this data source must keep
			// holding ListEntry items.
			this.cbHeaderDCAction.ValueMember = "Value";
			this.cbHeaderDCAction.DisplayMember = "Name";
			
			// Initialise settings tab
			this.lbReportStyle.SelectedIndex = 0;
			this.control_EditSeparatorFormats.ExternalFormats = ExecutionContext.Current.SeparatorFormats;
			this.control_EditEditors.ExternalEditors = ExecutionContext.Current.ExternalEditors;
			// The form must be shown with a Form_Main owner. A null owner fails on the property
			// read, and any other owner type fails the cast.
			this.control_EditEditors.BackgroundTasks = ( (Form_Main)Owner ).BackgroundTasks;
			this.control_EditEditors.FileTypes = "txt|htm|xml";
			
			// Load settings
			this.Settings_Load();
		}

		/// <summary>
		/// Event fired when the active tab is about to be changed
		/// </summary>
		private void tcMain_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{

		}

		/// <summary>
		/// Event fired after a new tab has been selected
		/// </summary>
		private void tcMain_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
		{

		}

		/// <summary>
		/// Sets the active tab to specified page
		/// </summary>
		/// <param name="optionsPage">The page in the form to navigate to</param>
		public void SetPage(OptionsPage optionsPage)
		{
			// Set the page
			switch (optionsPage)
			{
				case OptionsPage.General:
					this.tcMain.SelectedTab = tpGeneral;
					break;

				case OptionsPage.ClipboardFormats:
					this.tcMain.SelectedTab = tpClipboardSeparators;
					break;

				// GridOptions opens the Appearance tab, not the Grid section of the General tab.
				case OptionsPage.GridOptions:
					this.tcMain.SelectedTab = tpAppearance;
					break;

				case OptionsPage.Editors:
					this.tcMain.SelectedTab = tpExtEditors;
					break;
			}
		}

		/// <summary>
		/// Event fired before the form closes
		/// </summary>
		private void Form_Options_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Free up resources cached by the editors control
			control_EditEditors.ExternalEditors = null;
			// These are cleared on every close, including after Done, before invalid editors are
			// removed from the shared list.
			control_EditEditors.BackgroundTasks = null;

			// Remove invalid
			ExecutionContext.Current.ExternalEditors.RemoveInvalid();
		}
		#endregion

		#region Appearance

		/// <summary>
		/// Event fired after the selected style has changed
		/// </summary>
		private void lbReportStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Save last style attributes
			this.Appearance_Save(this._strLastStyle);

			//Load new style
			this.Appearance_Load((string)lbReportStyle.SelectedItem);

			//Update store
			this._strLastStyle = (string)lbReportStyle.SelectedItem;
		}

		/// <summary>
		/// Event fired when reset button is pressed
		/// </summary>
		private void btnStyleReset_Click(object sender, System.EventArgs e)
		{
			// This resets every style under Appearance\Tables, not only the selected one. Only the
			// selected style is reloaded into the preview, and any unsaved edits to it are lost.
			ViewStyle.Style_ResetSettings(ExecutionContext.Current.UserSettings, @"Appearance\Tables");
			Appearance_Load((string)lbReportStyle.SelectedItem);
		}

		/// <summary>
		/// Event fired when the linklabel is pressed
		/// </summary>
		private void lnkHeadFont_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//Show current font
			fontDialog.Font = this.control_ViewReport.HeaderFont;

			//Show dialog, throws exception on overly large fonts
			try
			{
				if (fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					//Apply selected Font
					this.control_ViewReport.HeaderFont = fontDialog.Font;
				}
			}
			catch (System.Exception ex)
			{
				// The error is only logged, and the preview keeps its previous header font.
				Logging.WriteError("Setting Font", "Options", ex);
			}
		}

		/// <summary>
		/// Event fired when the linklabel is pressed
		/// </summary>
		private void lnkHeadFontColor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//Show current color
			this.colorDialog.Color = this.control_ViewReport.HeaderFontColor;

			//Show dialog
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				//Apply selected color
				this.control_ViewReport.HeaderFontColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// Event fired when the linklabel is pressed
		/// </summary>
		private void lnkHeadBackColor_Click(object sender, System.EventArgs e)
		{
			//Show current color
			this.colorDialog.Color = this.control_ViewReport.HeaderBackColor;

			//Show dialog
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				//Apply selected color
				this.control_ViewReport.HeaderBackColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// Event fired when the linklabel is pressed
		/// </summary>
		private void lnkReportFont_Click(object sender, System.EventArgs e)
		{
			//Show current font
			fontDialog.Font = this.control_ViewReport.ReportFont;

			//Show dialog, throws exception on overly large fonts
			try
			{
				if (fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					//Apply selected Font
					this.control_ViewReport.ReportFont = fontDialog.Font;
				}
			}
			catch (System.Exception ex)
			{
				// The error is only logged, and the preview keeps its previous document font.
				Logging.WriteError("Setting Font", "Options", ex);
			}
		}

		/// <summary>
		/// Event fired when the linklabel is pressed
		/// </summary>
		private void lnkReportFontColor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//Show current color
			colorDialog.Color = this.control_ViewReport.ReportFontColor;

			//Show dialog
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				//Apply selected color
				this.control_ViewReport.ReportFontColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// Event fired when the linklabel is pressed
		/// </summary>
		private void lnkReportBackColor_Click(object sender, System.EventArgs e)
		{
			//Show current color
			colorDialog.Color = this.control_ViewReport.ReportBackColor;

			//Show dialog
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				//Apply selected color
				this.control_ViewReport.ReportBackColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// Event fired when the linklabel is pressed
		/// </summary>
		private void lnkReportAltBackColor_Click(object sender, System.EventArgs e)
		{
			//Show current color
			colorDialog.Color = this.control_ViewReport.ReportAlternatingBackColor;

			//Show dialog
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				//Apply selected color
				this.control_ViewReport.ReportAlternatingBackColor = colorDialog.Color;
			}
		}

		#endregion

		#region General

		/// <summary>
		/// Event fired when user wants to change to inches
		/// </summary>
		private void rbInches_Click(object sender, System.EventArgs e)
		{
			// The previous units must be read before UnitsSetCurrent changes the buttons, or the
			// conversion would run from the new unit to itself.
			string strPrevUnits = UnitsGetCurrent();

			// Set new units
			UnitsSetCurrent("in");

			// Convert current values
			UnitsConvert(strPrevUnits, UnitsGetCurrent());

			// Update GUI
			GUIUpdate();
		}

		/// <summary>
		/// Event fired when user wants to change to centimeters
		/// </summary>
		private void rbCentimeters_Click(object sender, System.EventArgs e)
		{
			string strPrevUnits = UnitsGetCurrent();

			// Set new units
			UnitsSetCurrent("cm");
			
			// Convert current values
			UnitsConvert(strPrevUnits, UnitsGetCurrent());

			// Update GUI
			GUIUpdate();
		}

		/// <summary>
		/// Event fired when user wants to change to pixels
		/// </summary>
		private void rbPixels_Click(object sender, System.EventArgs e)
		{
			string strPrevUnits = UnitsGetCurrent();

			// Set new units
			UnitsSetCurrent("px");

			// Convert current values
			UnitsConvert(strPrevUnits, UnitsGetCurrent());

			// Update GUI
			GUIUpdate();
		}

		/// <summary>
		/// Event fired when min column width changes value
		/// </summary>
		private void nudMinColWidth_ValueChanged(object sender, System.EventArgs e)
		{
            // While UnitsConvert runs, both controls hold a mix of old-unit and new-unit values
            // and ranges. Enforcing the min/max gap here at that point would push the other
            // control using the wrong unit.
            if (_bInConvert)
            {
                return;
            }

			// Get minimum allowed value
			decimal dcMinValue = nudMinColWidth.Value + UnitsGetMinDistance();

			// Max value must be greater than or same as min value
			if (nudMaxColWidth.Value < dcMinValue)
            { 
				// With pixels, a minimum of 200 needs a maximum of at least 220, so a maximum of
				// 210 is raised to 220. That change fires the max handler, which finds 200 <= 220
				// - 20 and stops.
				nudMaxColWidth.SetValueChecked(dcMinValue);
			}
		}

		/// <summary>
		/// Event fired when max column width changes value
		/// </summary>
		private void nudMaxColWidth_ValueChanged(object sender, System.EventArgs e)
		{
            if (_bInConvert)
            {
                return;
            }

			// Get minimum allowed value
			decimal dcMinValue = nudMaxColWidth.Value - UnitsGetMinDistance();

			// Max value must be greater than or same as min value
			if (nudMinColWidth.Value > dcMinValue)
            { 
				// With centimetres, a maximum of 3.0 allows a minimum of at most 2.5, so a minimum
				// of 2.8 is lowered to 2.5.
				nudMinColWidth.SetValueChecked(dcMinValue);
			}
		}

		/// <summary>
		/// Event fired when user changes maximum state of column width
		/// </summary>
		private void cbNoMaximum_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update ui
			GUIUpdate();
		}

		/// <summary>
		/// Event fired when yes radio button is selected
		/// </summary>
		private void rbLineNumYes_Click(object sender, System.EventArgs e)
		{
			// Update radio buttons
			rbLineNumYes.Checked = true;
			// AutoCheck is off for every radio button on the General tab, and they all share the
			// one table layout parent. Each Yes/No pair is therefore kept exclusive by hand. With
			// automatic checking, all nine buttons would behave as a single group.
			rbLineNumNo.Checked = false;
		}

		/// <summary>
		/// Event fired when no radio button is selected
		/// </summary>
		private void rbLineNumNo_Click(object sender, System.EventArgs e)
		{
			// Update radio buttons
			rbLineNumYes.Checked = false;
			rbLineNumNo.Checked = true;
		}

		/// <summary>
		/// Event fired when yes radio button is selected
		/// </summary>
		private void rbSingleCellDocYes_Click(object sender, System.EventArgs e)
		{
			// Update radio buttons
			rbSingleCellDocYes.Checked = true;
			rbSingleCellDocNo.Checked = false;
		}

		/// <summary>
		/// Event fired when no radio button is selected
		/// </summary>
		private void rbSingleCellDocNo_Click(object sender, System.EventArgs e)
		{
			// Update radio buttons
			rbSingleCellDocYes.Checked = false;
			rbSingleCellDocNo.Checked = true;
		}
		
		/// <summary>
		/// Event fired when yes radio button is selected
		/// </summary>
		private void rbPromptFileChangeYes_Click(object sender, System.EventArgs e)
		{
			// Update radio buttons
			rbPromptFileChangeYes.Checked = true;
			rbPromptFileChangeNo.Checked = false;
		}

		/// <summary>
		/// Event fired when no radio button is selected
		/// </summary>
		private void rbPromptFileChangeNo_Click(object sender, System.EventArgs e)
		{
			// Update radio buttons
			rbPromptFileChangeYes.Checked = false;
			rbPromptFileChangeNo.Checked = true;
		}

		#endregion

		#region Finalise

		/// <summary>
		/// Event fired when the Done button is pressed
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			//Save styles
			Appearance_Save((string)lbReportStyle.SelectedItem);

			//Save settings
			Settings_Save();

			//Close Window
			this.Close();
		}
		#endregion

		#region Measurement Unit Supporting Code

		/// <summary>
		/// Gets currently selected measurement units
		/// </summary>
		/// <returns>String representation of the units</returns>
		private string UnitsGetCurrent()
		{
			// Return currently selected item
			if (rbInches.Checked)
			{ 
				return "in";
			}
			else if (rbCentimeters.Checked)
			{ 
				return "cm";
			}
			else
			{ 
				// Pixels are also returned when no unit button is checked.
				return "px";
			}
		}

		/// <summary>
		/// Sets the current measurement units
		/// </summary>
		/// <param name="strUnits">String representation of units</param>
		private void UnitsSetCurrent(string strUnits)
		{
			// Matching ignores case, and any unrecognised unit falls back to pixels.
			switch (strUnits.ToLower())
			{
				case "cm":
					this.rbCentimeters.Checked = true;
					this.rbInches.Checked = false;
					this.rbPixels.Checked = false;
					break;

				case "in":
					this.rbCentimeters.Checked = false;
					this.rbInches.Checked = true;
					this.rbPixels.Checked = false;
					break;

				case "px":
				default:
					this.rbCentimeters.Checked = false;
					this.rbInches.Checked = false;
					this.rbPixels.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Converts values on screen into the new units
		/// </summary>
		/// <param name="strOldUnits">Old measurement units</param>
		/// <param name="strNewUnits">New measurement units</param>
		private void UnitsConvert(string strOldUnits, string strNewUnits)
		{
			// The flag stays set across both controls, so neither ValueChanged handler adjusts the
			// other until both values are in the new unit.
			this._bInConvert = true;

			// Min
			ILength ilMin = LengthHelper.Convert(LengthHelper.FromUnits((double)nudMinColWidth.Value, strOldUnits), strNewUnits);
			// The converted value is computed before the range changes because setting Minimum or
			// Maximum pulls the current Value into the new range. For example, 200 px would be cut
			// to the 60 cm maximum before it could be converted.
			UnitsUpdate(nudMinColWidth);
            nudMinColWidth.SetValueChecked((decimal)ilMin.Value);

			// Max
			ILength ilMax = LengthHelper.Convert(LengthHelper.FromUnits((double)nudMaxColWidth.Value, strOldUnits), strNewUnits);
			UnitsUpdate(nudMaxColWidth);
            nudMaxColWidth.SetValueChecked((decimal)ilMax.Value);

			this._bInConvert = false;
		}

		/// <summary>
		/// Updates measurement range options in a numeric updown control
		/// </summary>
		/// <param name="mNumericUpDown">Control to update</param>
		private void UnitsUpdate(System.Windows.Forms.NumericUpDown mNumericUpDown)
		{
			int iDecimalPlaces = 0;
			decimal dcIncrement = 1.0M;
			decimal dcMinimum = 20.0M;
			decimal dcMaximum = 1000;
			// Pixel limits scale with the horizontal DPI, while the centimetre and inch limits are
			// fixed. At 96 DPI the pixel range is 24 to 2304.
			decimal dcDPI = (decimal)WelmeLio.Windows.API.Helper.Visuals.GetHorizontalDPI(); // Pixels-Per-Inch

			switch (UnitsGetCurrent())
			{
				case "cm": // Centimeters
					iDecimalPlaces = 2;
					dcIncrement = 0.25M;
					dcMinimum = 0.5M;
					dcMaximum = 60.0M;
					break;

				case "in": // Inches
					iDecimalPlaces = 2;
					dcIncrement = 0.12M;
					dcMinimum = 0.25M;
					dcMaximum = 24.0M;
					break;

				case "px": // Pixels
					iDecimalPlaces = 0;
					dcIncrement = 1.0M;
					dcMinimum = dcDPI * 0.25M; // 0.25 inches
					dcMaximum = dcDPI * 24.0M; // 24 inches
					break;
			}

			// Set new properties
			mNumericUpDown.DecimalPlaces = iDecimalPlaces;
			mNumericUpDown.Increment = dcIncrement;
			mNumericUpDown.Minimum = dcMinimum;
			mNumericUpDown.Maximum = dcMaximum;
		}

		/// <summary>
		/// Gets the minimum distance between the min and max values
		/// </summary>
		/// <returns>A value representing this limit</returns>
		private decimal UnitsGetMinDistance()
		{
			// This is the required gap between minimum and maximum, in the current unit. For
			// centimetres and inches it equals that unit's range minimum.
			switch (UnitsGetCurrent())
			{
				case "cm": // Centimeters
					return (0.5M);

				case "in": // Inches
					return (0.25M);

				default: // Pixels and any other unknown value
					return (20.0M);
			}
		}
		#endregion

		#region GUI

		/// <summary>
		/// Update user interface components
		/// </summary>
		private void GUIUpdate()
		{
			// Modify max column width
			nudMaxColWidth.Enabled = !cbNoMaximum.Checked;
		}

		/// <summary>
		/// Shows the help file given source control and help tag
		/// </summary>
		/// <param name="cntrlSource">Originating control requesting help</param>
		/// <param name="strHelpID">Short identifier of help topic</param>
		private void ShowHelp(System.Windows.Forms.Control cntrlSource, string strHelpID)
		{
			// Unlike Load, this uses a soft cast and does nothing when the owner is not a
			// Form_Main.
			Form_Main frmMain = this.Owner as Form_Main;

			// Show help
			if (frmMain != null)
			{
				frmMain.Help_Required(this);
			}
		}
		#endregion

		#region Settings

		/// <summary>
		/// Loads selected style from the settings and applies it to the preview control
		/// </summary>
		private void Appearance_Load(string strName)
		{
			// Strip spaces off string
			strName = strName.Replace(" ", string.Empty);

			//Load report style
			if (strName.Length > 0)
			{
				// Spaces are stripped, so the list text "Main Document" becomes the settings key
				// "MainDocument". Renaming a list item changes its key, and styles saved under the
				// old name are no longer loaded.
				ViewStyle.Style_LoadSettings(ExecutionContext.Current.UserSettings, @"Appearance\Tables", strName, control_ViewReport);
			}
		}

		/// <summary>
		/// Save selected style from preview control to the settings
		/// </summary>
		private void Appearance_Save(string strName)
		{
			// Strip spaces off string
			strName = strName.Replace(" ", string.Empty);

			// Save report style if set
			if (strName.Length > 0)
			{
				// On the first selection _strLastStyle is still empty, so the length check skips
				// the save and nothing is written under a blank name.
				ViewStyle.Style_SaveSettings(ExecutionContext.Current.UserSettings, @"Appearance\Tables", strName, control_ViewReport);
			}
		}

		/// <summary>
		/// Loads selected settings and applies them to the form controls
		/// </summary>
		private void Settings_Load()
		{
			// ** General **

            // Sort options
			nudMaxSortColumns.Value = (decimal)RowSort.SizeLimit;
			cbHeaderDCAction.SelectedItem = ExecutionContext.Current.HeaderDoubleClickAction;
            
            // Additional options
            Core.Settings.Setting setting = ExecutionContext.Current.UserSettings.AddPath(@"Appearance\General");

            // Measurements
            string strUnits = setting.GetValue<string>("MeasurementUnit", "px");
            UnitsSetCurrent(strUnits);
            // Units and ranges are set before the stored widths, because the widths are stored in
            // the saved unit.
            UnitsUpdate(this.nudMinColWidth);
            UnitsUpdate(this.nudMaxColWidth);

            // Apply stored widths
            decimal dcWidth = (decimal)setting.GetValue<double>("MaximumColumnWidth", 1000.0);
            // Each assignment fires the min/max handlers, so setting the minimum afterwards can
            // still raise the maximum by the unit gap. For example, a stored max of 100 px and min
            // of 90 px end up as max 110 and min 90.
            nudMaxColWidth.SetValueChecked(dcWidth);

            dcWidth = (decimal)setting.GetValue<double>("MinimumColumnWidth", 0.0);
            nudMinColWidth.SetValueChecked(dcWidth);

            // Misc
            cbNoMaximum.Checked = setting.GetValue<bool>("NoMaxColumnWidth", true);
			rbLineNumYes.Checked = setting.GetValue<bool>("ShownLineNumbers", true);
			// Because AutoCheck is off, setting Checked does not clear the partner button, so the
			// No button is set explicitly.
			rbLineNumNo.Checked = !rbLineNumYes.Checked;


			// ** Application **
			
			// Text defaults
			setting = ExecutionContext.Current.UserSettings.AddPath(@"Application\TextDefaults");
			// The encoding and line-break lists are bound in the constructor, before Load runs, so
			// SelectedValue can match against ValueMember.
			cbEncoding.SelectedValue = setting.GetValue<TextFileEncoding.EncodingSupported>("Encoding", TextFileEncoding.EncodingSupported.Unicode_UTF8_NoPreambleWhiteSpace);
            cbRowBreak.SelectedValue = setting.GetValue<LineBreak.Format>("RowBreak", LineBreak.Format.Auto);
			cbCellBreak.SelectedValue = setting.GetValue<LineBreak.Format>("CellBreak", LineBreak.Format.Auto);
			cbTrailingLine.Checked = setting.GetValue<bool>("TrailingLine", false);

            // General
            setting = ExecutionContext.Current.UserSettings.AddPath(@"Application\Miscellaneous");
            rbSingleCellDocYes.Checked = setting.GetValue<bool>("SingleCellWholeDoc", true);
            // The partner is set explicitly for the same reason as the line-number pair.
            rbSingleCellDocNo.Checked = !rbSingleCellDocYes.Checked;
            rbPromptFileChangeYes.Checked = setting.GetValue<bool>("PromptFileChange", true);
            rbPromptFileChangeNo.Checked = !rbPromptFileChangeYes.Checked;
        }

		/// <summary>
		/// Saves selected settings from the form controls
		/// </summary>
		private void Settings_Save()
		{
			// ** General **
            
            // Sort options
			RowSort.SizeLimit = (int)nudMaxSortColumns.Value;
			// An item must be selected here, because SelectedItem is cast to ListEntry and its
			// Value read directly.
			ExecutionContext.Current.HeaderDoubleClickAction = (WelmeLio.Editor.WinGUI.ExecutionContext.HeaderAction)((ListEntry)this.cbHeaderDCAction.SelectedItem).Value;
			
            // Additional options
            Core.Settings.Setting setting = ExecutionContext.Current.UserSettings.AddPath(@"Appearance\General");

            // Measurements
            setting["MeasurementUnit"] = UnitsGetCurrent();
            // Widths are stored in the unit saved alongside them, not in a fixed unit, so readers
            // must convert using MeasurementUnit.
            setting["MaximumColumnWidth"] = (double)nudMaxColWidth.Value;
            setting["MinimumColumnWidth"] = (double)nudMinColWidth.Value;

            // Misc
            setting["NoMaxColumnWidth"] = cbNoMaximum.Checked;
            setting["ShownLineNumbers"] = rbLineNumYes.Checked;

            // ** Application **

            // Text defaults
            setting = ExecutionContext.Current.UserSettings.AddPath(@"Application\TextDefaults");
			// These casts unbox SelectedValue and so need a selection from the lists bound in
			// InitialiseEncodings.
			setting["Encoding"] = (TextFileEncoding.EncodingSupported)cbEncoding.SelectedValue;
			setting["RowBreak"] = (LineBreak.Format)cbRowBreak.SelectedValue;
			setting["CellBreak"] = (LineBreak.Format)cbCellBreak.SelectedValue;
			setting["TrailingLine"] = cbTrailingLine.Checked;

            // General
            setting = ExecutionContext.Current.UserSettings.AddPath(@"Application\Miscellaneous");
            setting["SingleCellWholeDoc"] = rbSingleCellDocYes.Checked;
            setting["PromptFileChange"] = rbPromptFileChangeYes.Checked;

            // Separator formats
            control_EditSeparatorFormats.ApplyChanges();
            ExecutionContext.Current.SaveSeparatorFormats();

            // Persist settings
            ((WelmeLio.ApplicationCore.Common.ExecutionContextCommon)ExecutionContext.Current).SaveSettings();
		}

        /// <summary>
        /// Sets up available Encoding options
        /// </summary>
        private void InitialiseEncodings()
        {
            var cListEncodings = new ListEntryCollection();
			cListEncodings.Add(new ListEntry("ASCII", TextFileEncoding.EncodingSupported.ASCII));
			cListEncodings.Add(new ListEntry("ANSI", TextFileEncoding.EncodingSupported.ANSI));
            // List order is the dropdown order. This entry is the default when no encoding has
            // been stored.
            cListEncodings.Add(new ListEntry("Utf-8 (without BOM)", TextFileEncoding.EncodingSupported.Unicode_UTF8_NoPreambleWhiteSpace));
            cListEncodings.Add(new ListEntry("Utf-7", TextFileEncoding.EncodingSupported.Unicode_UTF7));
            cListEncodings.Add(new ListEntry("Utf-8", TextFileEncoding.EncodingSupported.Unicode_UTF8));
            cListEncodings.Add(new ListEntry("Utf-16 (little-endian)", TextFileEncoding.EncodingSupported.Unicode_UTF16_LittleEndian));
            cListEncodings.Add(new ListEntry("Utf-16 (big-endian)", TextFileEncoding.EncodingSupported.Unicode_UTF16_BigEndian));
            cListEncodings.Add(new ListEntry("Utf-32 (little-endian)", TextFileEncoding.EncodingSupported.Unicode_UTF32_LittleEndian));
            cListEncodings.Add(new ListEntry("Utf-32 (big-endian)", TextFileEncoding.EncodingSupported.Unicode_UTF32_BigEndian));
			
			this.cbEncoding.DataSource = cListEncodings;
			this.cbEncoding.DisplayMember = "Name";
			this.cbEncoding.ValueMember = "Value";

			var cListRowBreak = new ListEntryCollection();
			// Auto is shown to the user as "Return/New Line".
			cListRowBreak.Add(new ListEntry("Return/New Line", LineBreak.Format.Auto));
			cListRowBreak.Add(new ListEntry("New Line", LineBreak.Format.NewLine));
			cListRowBreak.Add(new ListEntry("Return", LineBreak.Format.Return));

			this.cbRowBreak.DataSource = cListRowBreak;
			this.cbRowBreak.DisplayMember = "Name";
			this.cbRowBreak.ValueMember = "Value";

			var cListCellBreak = new ListEntryCollection();
			// The cell break list has the same entries as the row break list but is a separate
			// collection, so the two combo boxes do not share a selection.
			cListCellBreak.Add(new ListEntry("Return/New Line", LineBreak.Format.Auto));
			cListCellBreak.Add(new ListEntry("New Line", LineBreak.Format.NewLine));
			cListCellBreak.Add(new ListEntry("Return", LineBreak.Format.Return));

			this.cbCellBreak.DataSource = cListCellBreak;
			this.cbCellBreak.DisplayMember = "Name";
			this.cbCellBreak.ValueMember = "Value";
        }
        
        /// <summary>
		/// Creates a temporary view and sets it to the view control
		/// </summary>
		private void InitialisePreview()
		{
			//Create temporary view...
			Table tempView = new Table();
			tempView.Name = "Preview";
			// Columns are added inside BeginEdit/EndEdit so the table is not rebuilt after each
			// one.
			tempView.Columns.BeginEdit();

			tempView.Columns.Add("Name", Core.DynamicTable.ReportSource.Column.StorageType.String);
			tempView.Columns.Add("Date", Core.DynamicTable.ReportSource.Column.StorageType.Date);
			tempView.Columns.Add("Number", Core.DynamicTable.ReportSource.Column.StorageType.Double);

			tempView.Columns.EndEdit();

			//Add Preview rows
			Row tempRow = tempView.CreateRow();
			tempRow["Name"] = "One";
			tempRow["Date"] = System.DateTime.Now;
			tempRow["Number"] = 10.00M;

			tempView.Rows.Add(tempRow);

			tempRow = tempView.CreateRow();
			tempRow["Name"] = "Two";
			// Dates fall a year and a half-year either side of now, so the preview shows both past
			// and future dates. 365.25 days is an average year and 182.625 is half of it.
			tempRow["Date"] = System.DateTime.Now - System.TimeSpan.FromDays(365.25);
			tempRow["Number"] = 20.00M;

			tempView.Rows.Add(tempRow);

			tempRow = tempView.CreateRow();
			tempRow["Name"] = "Three";
			tempRow["Date"] = System.DateTime.Now + System.TimeSpan.FromDays(365.25);
			tempRow["Number"] = 30.00M;

			tempView.Rows.Add(tempRow);

			tempRow = tempView.CreateRow();
			tempRow["Name"] = "Four";
			tempRow["Date"] = System.DateTime.Now - System.TimeSpan.FromDays(182.625);
			tempRow["Number"] = "????";

			tempView.Rows.Add(tempRow);

			tempRow = tempView.CreateRow();
			tempRow["Name"] = "Five";
			tempRow["Date"] = System.DateTime.Now + System.TimeSpan.FromDays(182.625);
			tempRow["Number"] = -30.00M;

			tempView.Rows.Add(tempRow);

			//Set the preview
			control_ViewReport.EnableEditing = false;
			// The preview shows a simple view of the sample table, so only its style properties
			// are changed by this form.
			control_ViewReport.BaseSource = tempView.CreateSimpleView();
		}
		#endregion
	}
}
