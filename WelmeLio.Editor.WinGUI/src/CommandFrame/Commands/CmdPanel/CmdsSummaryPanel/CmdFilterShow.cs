using System;
using System.ComponentModel;

using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Core.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsSummaryPanel
{
	/// <summary>
	/// Command that opens a new filter page matching given columns to given values, as used from
	/// the summary panel.
	/// </summary>
	public class CmdFilterShow : ICommand
	{
        /// <summary>
        /// Fallback columns, used when the first parameter is missing.
        /// </summary>
        private Column[] _acolFilterColumn;
        /// <summary>
        /// Fallback values, matched to FilterColumns by index.
        /// </summary>
        private object[] _aobjFilterValue;

        // Familarize the constructor as private only allowing the construtor to make the instance.
        private CmdFilterShow()
		{
		}

		#region Properties

		public Column[] FilterColumns
		{
			get
            {
                return _acolFilterColumn;
            }
            set
            {
                _acolFilterColumn = value;
            }
		}

        public object[] FilterValues
        {
            get
            {
                return _aobjFilterValue;
            }
            set
            {
                _aobjFilterValue = value;
            }
        }
		
		#endregion


		///////////////////////////////////////////////////////////////
		//
		//			Implementation of ICommand
		//
		///////////////////////////////////////////////////////////////
		#region Implementation of ICommand
		// This is the method that is called to execute the event and has the parameters list
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Cast the control to one we recognise
			Form_Main Main = (Form_Main)target.Control.FindForm();
			// Parameters override the properties. Index 0 holds the columns and index 1 the
			// values.
			Column[] acolFilterColumns = aobjParams.GetParameterAt<Column[]>(0,_acolFilterColumn);
            object[] aobjFilterValues = aobjParams.GetParameterAt<object[]>(1, _aobjFilterValue);

            // check the values and update the filter
            if (!acolFilterColumns.IsNullOrEmpty() && !aobjFilterValues.IsNullOrEmpty() && acolFilterColumns.Length == aobjFilterValues.Length)
            {
                Control_ViewFilter ctrlView;
                // The filter page is created before its view type is checked, so a page whose view
                // is not a filter view is still created, but it is not shown.
                Control_ViewHost ctrlHost = Main.CreateNewFilterPage();
         
                ctrlView = ctrlHost.ReportView as Control_ViewFilter;

                // we found a filter view
                if (ctrlView != null)
                {
                    Filter fltThis = null;

                    for (int i = 0; i < acolFilterColumns.Length; i++)
                    {
                        // Each value becomes an equality filter on its matching column. For
                        // example, columns [A, B] with values [1, "x"] give A == 1 and B == "x".
                        fltThis = new Filter(Filter.Comparison.Equal, aobjFilterValues[i], null, false, false, false);

                        ctrlView.CurrentFilter[acolFilterColumns[i]].Add(fltThis);
                    }

                    // show the panel on the form
                    Main.ShowViewHost(ctrlHost);
                    return true;
                }
            }

            // Returned for null, empty or different-length arrays, or when the view is not a
            // filter view.
            return false;
		}
        
        // usd by the cascade menu item
        public static CommandState GetCommandState(ITarget target)
        {
            // Enabled only when the summary panel's last hit was valid.
            Control_PanelSummary ctrlSummary = target.Control as Control_PanelSummary;

            if (ctrlSummary != null && ctrlSummary.WasLastHitValid())
            {
                return CommandState.Enable;
            }

            return CommandState.NotSet;
        }
		#endregion
	}
}
