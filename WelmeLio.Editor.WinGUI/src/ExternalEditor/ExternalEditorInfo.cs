/*
 * Declares just one delegate type, for update callbacks that receive a single cached cell handle.
 */
using System.Windows.Forms;

using WelmeLio.Core.Forms;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.Text.Gui.TabularParser;
using WelmeLio.Core.Text.TextFile;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.GUI.Macro;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.ApplicationCore.Background;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands;

namespace WelmeLio.Editor.WinGUI.ExternalEditor
{
    /// <summary>
    /// A handler receives the cell only as a CellHandleCached and returns nothing, so any outcome
    /// must be kept through that handle or elsewhere.
    /// </summary>
    public delegate void ExternalEditorUpdateDelegate(CellHandleCached cellHandle);
} // namespace WelmeLio.Editor.WinGUI.ExternalEditor
