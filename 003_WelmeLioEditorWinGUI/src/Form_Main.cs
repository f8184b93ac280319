using System;
using System.Windows.Forms;

using RCTF = WelmeLio.Core.Text.Filter;
using RCTR = WelmeLio.Core.Text.RuleEngine;
using RCTS = WelmeLio.Core.Text.Serialisation;

using RCFA = WelmeLio.Core.Forms.Architecture;
using RCFB = WelmeLio.Core.Forms.Background;
using RCFC = WelmeLio.Core.Forms.CommandStructure;
using RCFD = WelmeLio.Core.Forms.DialogHandling;
using RCFG = WelmeLio.Core.Forms.GUIHelper;
using RCFH = WelmeLio.Core.Forms.HelpStructure;
using RCFP = WelmeLio.Core.Forms.PersistenceSettings;
using RCFS = WelmeLio.Core.Forms.StatusBar;
using RCFU = WelmeLio.Core.Utility;

using RAFB = WelmeLio.ApplicationCore.Forms.BaseCommand;
using RAFC = WelmeLio.ApplicationCore.Forms.Common;
using RAFG = WelmeLio.ApplicationCore.Forms.GlobalConfigCommand;
using RAFL = WelmeLio.ApplicationCore.Launching;

using RECC = WelmeLio.Editor.Shared.CommandClasses;
using REEF = WelmeLio.Editor.WinGUI.Forms.EditJob;
using REFT = WelmeLio.Editor.WinGUI.Forms.Sorting;
using REFU = WelmeLio.Editor.WinGUI.Forms.Navigation;
using REFV = WelmeLio.Editor.WinGUI.Forms.Various;
using REHF = WelmeLio.Editor.Shared.HelpFile;
using REQE = WelmeLio.Editor.WinGUI.Forms.QuickEdit;
using RESC = WelmeLio.Editor.Shared.Controls;
using RESH = WelmeLio.Editor.Shared.HelpFile;
using RESM = WelmeLio.Editor.Shared.Misc;
using REXG = WelmeLio.Editor.WinGUI.Extensions;
using REXC = WelmeLio.Editor.WinGUI.ControlsView;

using RTSF = WelmeLio.Core.Text.Serialisation.Format;

using RPCE = WelmeLio.Core.DynamicTable.Export;
using RPCF = WelmeLio.Core.DynamicTable.Filter;
using RPCG = WelmeLio.Core.DynamicTable.Grid;
using RPCI = WelmeLio.Core.DynamicTable.Import;
using RPCM = WelmeLio.Core.DynamicTable.Merge;
using RPCS = WelmeLio.Core.DynamicTable.Sort;
using RPCT = WelmeLio.Core.DynamicTable.Transform;
using RPDG = WelmeLio.Core.DynamicTable.GUI;

using REQM = WelmeLio.Editor.WinGUI.Forms.QuickEdit.Main;
using REQT = WelmeLio.Editor.WinGUI.Forms.QuickEdit.Temporary;

using RCWT = WelmeLio.Core.WEB.Transfer;
using RCIH = WelmeLio.Core.IO.Handling;
using RESS = WelmeLio.Editor.Shared.Settings;
using RCFSB = WelmeLio.Core.Forms.StatusBar;
using RCIT = WelmeLio.Core.IO.Temporary;
using RPDL = WelmeLio.Core.DynamicTable.LegacyTable;
using RPDB = WelmeLio.Core.DynamicTable.Base;
using RPDX = WelmeLio.Core.DynamicTable.XmlTable;
using RPIP = WelmeLio.Core.IO.Path;
using RONSC = WelmeLio.Core;
using RSCB = WelmeLio.Core.Architecture.Base;
using RTXT = WelmeLio.Core.Text;
using RTXG = WelmeLio.Core.Text.Gui;
using RTXS = WelmeLio.Core.Text.Serialisation;
using RCCG = WelmeLio.Core.Architecture.GuidChecker;
using RCWD = WelmeLio.Core.WebData;
using RPCR = WelmeLio.Core.DynamicTable.Resizing;
using RTDT = WelmeLio.Core.TextTable;
using System.IO;
using RESMM = WelmeLio.Editor.WinGUI.Code.Misc;
using REST = WelmeLio.Editor.Shared.Tracking;
using RCFF = WelmeLio.Core.Forms.DialogHandling.Font;
using RESME = WelmeLio.Editor.Shared.MainExtension;
using RESW = WelmeLio.Windows.API.Helper;

namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Not readonly, so it may be replaced after construction, unlike the command broker.
        /// </summary>
        private RCFB.TaskCoordinator _taskCoordinator;

        /// <summary>
        /// Readonly, so it can be assigned only in a constructor and the same broker stays in place
        /// for the form's lifetime.
        /// </summary>
        private readonly RCFC.CommandBroker _cmdBroker;

        /// <summary>
        /// Readonly, like the broker; the bool is the type argument of this jumpblock.
        /// </summary>
        private readonly RCFC.CommandJumpblock<bool> _jumpblockBigUpdate;

        private RCFH.HelpMap<String> _hmHelpTopics;


        private Code.Document.DocumentFile _documentFile;

        private REXC.Control_ViewHost _cvhMainDocument;

        /// <summary>
        /// Starts as null and stays null until something assigns it, so any code that reads it must
        /// allow for that.
        /// </summary>
        private RCFB.TaskProgressControl_Infinite _taskProgressControl = null;


        private REFU.Form_PagePerRow _frmPagePerRow;
        private REFU.Form_CellContentView _frmCellContentView;


        private REEF.Form_CellShift _frmCellShift;


        /// <summary>
        /// Created by the field initialiser, so the monitor already exists before the constructor
        /// body runs and never has to be null-checked.
        /// </summary>
        private RESW.ClipboardMonitor _clipboardMonitor = new RESW.ClipboardMonitor();


        /// <summary>
        /// Being a const, the value is copied into every use within this assembly at build time, so
        /// a change takes effect only after those callers are rebuilt.
        /// </summary>
        internal const int LITE_ROW_LIMIT = 1000;
    }
}
