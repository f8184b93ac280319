using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Editor.WinGUI;

namespace Editor.Tests.Program
{
    /// <summary>
    /// The editor as its Main starts it (the program's own ExecutionContext, its settings, its
    /// first window and message loop), on a thread of its own over a temporary user data folder.
    /// The test drives it through <see cref="Ui"/>, which runs code on that thread.
    /// </summary>
    public sealed class EditorSession : IDisposable
    {
        // Every session runs on this one thread: under Mono the quit that ends a message loop goes
        // to the queue of the process's first windows thread, so a later thread's loop never ends.
        private static readonly BlockingCollection<Action> s_programs = new();
        private static readonly Thread s_thread = StartThread();

        /// <summary>
        /// Makes the sessions' thread the first to use Windows Forms, before any test class makes a
        /// form on a thread of its own and would take the quit queue from it.
        /// </summary>
        [ModuleInitializer]
        internal static void UseWindowsFormsFirst()
        {
            using var done = new ManualResetEventSlim();
            s_programs.Add(() =>
            {
                using (var control = new Control()) _ = control.Handle;
                done.Set();
            });
            done.Wait();
        }

        private readonly ManualResetEventSlim _started = new();
        private readonly ManualResetEventSlim _ended = new();
        private Exception _failure;

        private EditorSession(string configHome, string[] args)
        {
            ConfigHome = configHome;
            // Mono takes the application data folder from XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            s_programs.Add(() =>
            {
                RunProgram(args);
                _ended.Set();
            });
            if (!_started.Wait(120000) || _failure != null) throw new InvalidOperationException("The editor did not start", _failure);
            WaitIdle();
        }

        /// <summary>A new temporary folder, for settings and documents.</summary>
        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "EditorSession-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Starts the editor with the command line given, over a new settings folder.</summary>
        public static EditorSession Start(params string[] args) => new(NewFolder(), args);

        /// <summary>Starts the editor again over the settings folder of an earlier session.</summary>
        public static EditorSession Restart(string configHome, params string[] args) => new(configHome, args);

        public string ConfigHome { get; }

        public WelmeLio.Editor.WinGUI.ExecutionContext Context => WelmeLio.Editor.WinGUI.ExecutionContext.Current;

        /// <summary>The first of the program's windows.</summary>
        public Form_Main MainForm => Ui(() => (Form_Main)Context.Forms[0]);

        public bool Finished => _ended.IsSet;

        public T Ui<T>(Func<T> code)
        {
            var form = FirstWindow();
            return form.InvokeRequired ? (T)form.Invoke(code) : code();
        }

        public void Ui(Action code) => Ui(() => { code(); return 0; });

        /// <summary>Runs a command through the window's broker, as its menu item does, and waits for its work.</summary>
        public bool Execute(Type command, params object[] args)
        {
            var result = Ui(() => MainForm.CommandBroker.Execute(command, args));
            WaitIdle();
            return result;
        }

        /// <summary>
        /// Runs a command that shows a modal dialog of type T, lets drive fill it in on the
        /// program's thread (it closes it), and waits for the command to end.
        /// </summary>
        public bool ExecuteWithDialog<T>(Type command, Action<T> drive, params object[] args) where T : Form =>
            WithDialog(() => Execute(command, args), drive);

        /// <summary>As <see cref="ExecuteWithDialog"/>, for any job run off the program's thread that shows the dialog.</summary>
        public bool WithDialog<T>(Func<bool> job, Action<T> drive) where T : Form
        {
            var run = System.Threading.Tasks.Task.Run(job);
            T dialog = null;
            for (var i = 0; i < 200 && dialog == null && !run.IsCompleted; i++)
            {
                Thread.Sleep(50);
                dialog = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal));
            }
            if (dialog == null) throw new TimeoutException("No " + typeof(T).Name + " showed");
            Ui(() => drive(dialog));
            if (!run.Wait(30000)) throw new TimeoutException("The command did not end after its dialog closed");
            return run.Result;
        }

        /// <summary>Waits until no background task of the program's windows runs.</summary>
        public void WaitIdle()
        {
            for (var i = 0; i < 600; i++)
            {
                var busy = Ui(() => Context.Forms.Cast<Form>().Any(f => f is Form_Main m && m.BackgroundTasks.CurrentTask != null));
                if (!busy) return;
                Thread.Sleep(50);
            }
            throw new TimeoutException("The editor stayed busy");
        }

        /// <summary>
        /// Closes every window, dropping unsaved changes so that no save prompt waits, and waits
        /// until the program has ended (settings written).
        /// </summary>
        public void Dispose()
        {
            if (!Finished)
            {
                Ui(() =>
                {
                    foreach (var form in Context.Forms.Cast<Form>().ToArray())
                    {
                        if (form is Form_Main main)
                        {
                            main.CommandBroker.UndoStack.Clear();
                            main.Document?.Document?.ResetDirty();
                        }
                        form.Close();
                    }
                });
                _ended.Wait(30000);
            }
        }

        private static Thread StartThread()
        {
            var thread = new Thread(() =>
            {
                foreach (var program in s_programs.GetConsumingEnumerable()) program();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        private Form FirstWindow()
        {
            var forms = Context?.Forms;
            if (forms == null || forms.Count == 0) throw new InvalidOperationException("The editor has no window");
            return forms[0];
        }

        private void RunProgram(string[] args)
        {
            try
            {
                // As Embedded_Main does before it runs the program.
                Application.EnableVisualStyles();
                var context = (ExecutionContextForm)Activator.CreateInstance(typeof(WelmeLio.Editor.WinGUI.ExecutionContext), true);
                // The program runs as Main runs it, only without handing over to another instance.
                Application.Idle += SignalStarted;
                typeof(ExecutionContextForm).GetMethod("Run", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(context, new object[] { InstanceMode.MultipleInstance, args });
            }
            catch (Exception ex)
            {
                _failure = ex;
                _started.Set();
            }
        }

        private void SignalStarted(object sender, EventArgs e)
        {
            Application.Idle -= SignalStarted;
            _started.Set();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module initializer mark, which .NET Framework 4.8 does not define.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
