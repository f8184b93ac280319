using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.Forms.Background;

namespace WelmeLio.ApplicationCore.Forms
{
    /// <summary>
    /// The Windows Forms program: start-up, single instance, the window list, the message loop
    /// and calls onto the windows' thread.
    /// </summary>
    public abstract class ExecutionContextForm : ExecutionContextCommon
    {
        private const string InstanceChannelFileName = "Instance.channel";

        private Control _formsThread;
        private ApplicationContext _messageLoop;

        protected ExecutionContextForm(string roles) : base(roles)
        {
            Forms.LastFormClosed += (s, e) => _messageLoop?.ExitThread();
        }

        /// <summary>The program's top-level windows; the program ends when the last one closes.</summary>
        public FormList Forms { get; } = new();

        /// <summary>Background work that belongs to no window.</summary>
        public TaskCoordinator BackgroundTasks { get; private set; }

        /// <summary>
        /// The program's entry: creates the program's context (the one class derived from this in
        /// the started program, through its private constructor) and runs it.
        /// </summary>
        protected static void Embedded_Main(InstanceMode mode, string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            var entry = Assembly.GetEntryAssembly();
            var type = entry.GetTypes().First(t => t.IsSubclassOf(typeof(ExecutionContextForm)) && !t.IsAbstract);
            ((ExecutionContextForm)Activator.CreateInstance(type, true)).Run(mode, args);
        }

        private void Run(InstanceMode mode, string[] args)
        {
            InitialiseEnvironment(args);
            if (CommandLine.HelpRequested)
            {
                ApplicationShowCommandLineHelp();
                return;
            }

            var channelFile = Path.Combine(UserDataPath, InstanceChannelFileName);
            if (mode == InstanceMode.SingleInstance && InstanceChannel.HandOver(channelFile, args)) return;

            AppDomain.CurrentDomain.UnhandledException += (s, e) => HandleCrash(e.ExceptionObject as Exception);
            Application.ThreadException += (s, e) =>
            {
                HandleCrash(e.Exception);
                Application.Exit();
            };

            LoadSettings();

            // A window handle on this thread, for calls from other threads.
            _formsThread = new Control();
            _ = _formsThread.Handle;
            BackgroundTasks = new TaskCoordinator(_formsThread) { Enabled = true };
            var channel = mode == InstanceMode.SingleInstance ? InstanceChannel.Open(channelFile, ReceiveStart) : null;
            try
            {
                ApplicationInitialise();
                if (Forms.Count > 0)
                {
                    _messageLoop = new ApplicationContext();
                    Application.Run(_messageLoop);
                }
                ApplicationClosing();
            }
            finally
            {
                channel?.Dispose();
                BackgroundTasks.Dispose();
                _formsThread.Dispose();
            }
        }

        /// <summary>A later start of the program handed over its arguments (on the channel's thread).</summary>
        private int ReceiveStart(string[] args) =>
            (int)_formsThread.Invoke(new Func<string[], int>(ApplicationStartInstance), new object[] { args });

        /// <summary>Runs the method on the windows' thread: at once when called there, else queued.</summary>
        public void CallOnFormsThread(Delegate method, params object[] args)
        {
            if (_formsThread != null && _formsThread.InvokeRequired)
                _formsThread.BeginInvoke(method, args);
            else
                method.DynamicInvoke(args);
        }

        /// <summary>Checks the registered licence keys in the background when there are any.</summary>
        protected override void ApplicationInitialise()
        {
            if (LicenseKeys.Count > 0) BackgroundTasks.StartCallback(CheckLicenses_Async);
        }

        private void CheckLicenses_Async(IMonitor monitor)
        {
            try
            {
                var replies = AskLicenseServer();
                CallOnFormsThread(new Action(() => ApplyLicenseReplies(replies)));
            }
            catch (WebException ex)
            {
                Logging.WriteError("Checking licences", ex);
            }
        }

        /// <summary>Shows or clears the evaluation banner of every window for the licences now held.</summary>
        protected override void OnLicensesChanged()
        {
            foreach (var form in Forms)
            {
                if (IsRole_LiteVisually())
                    FormManger.FormAddBanner(form);
                else
                    FormManger.FormFindBanner(form)?.ShowEvalMessage(string.Empty);
            }
        }
    }
}
