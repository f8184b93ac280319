/*
 * Holds part of the main form's state as fields: helpers for background tasks and commands, a help
 * map keyed by strings, the open document and its view host, separate child form instances, and a
 * clipboard monitor.
 */
using System;
using System.Windows.Forms;

using RCTR = WelmeLio.Core.Text.RuleEngine;

using RCFB = WelmeLio.Core.Forms.Background;
using RCFC = WelmeLio.Core.Forms.CommandStructure;
using RCFH = WelmeLio.Core.Forms.HelpStructure;


using REEF = WelmeLio.Editor.WinGUI.Forms.EditJob;
using REFU = WelmeLio.Editor.WinGUI.Forms.Navigation;
using REXC = WelmeLio.Editor.WinGUI.ControlsView;


using RPCG = WelmeLio.Core.DynamicTable.Grid;
using RPDG = WelmeLio.Core.DynamicTable.GUI;


using RONSC = WelmeLio.Core;
using RTXT = WelmeLio.Core.Text;
using RTXG = WelmeLio.Core.Text.Gui;
using RTDT = WelmeLio.Core.TextTable;
using System.IO;
using RESW = WelmeLio.Windows.API.Helper;

namespace WelmeLio.Editor.WinGUI
{
    public partial class Form_Main : Form
    {
        private RCFB.TaskCoordinator _taskCoordinator;

        /// <summary>
        /// Being readonly, it can be assigned only in a field initializer or in a constructor of
        /// this class.
        /// </summary>
        private readonly RCFC.CommandBroker _cmdBroker;

        private readonly RCFC.CommandJumpblock<bool> _jumpblockBigUpdate;

        private RCFH.HelpMap<String> _hmHelpTopics;


        private Code.Document.DocumentFile _documentFile;

        private REXC.Control_ViewHost _cvhMainDocument;

        /// <summary>
        /// Explicitly starts as null, so any access before it is assigned finds no control.
        /// </summary>
        private RCFB.TaskProgressControl_Infinite _taskProgressControl = null;


        private REFU.Form_PagePerRow _frmPagePerRow;
        private REFU.Form_CellContentView _frmCellContentView;


        private REEF.Form_CellShift _frmCellShift;


        /// <summary>
        /// Unlike the other fields, it is created when the form object is constructed, before any
        /// constructor body runs.
        /// </summary>
        private RESW.ClipboardMonitor _clipboardMonitor = new RESW.ClipboardMonitor();


        internal const int LITE_ROW_LIMIT = 1000;
    }
}
