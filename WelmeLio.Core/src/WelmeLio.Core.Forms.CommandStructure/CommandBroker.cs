using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure.Events;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>
    /// Runs the commands of a form. Clicks on bound controls and bound keys name a command type;
    /// the broker asks the targets (the one holding the focus first) which command class serves
    /// that type, creates it through its non-public constructor and executes it against the
    /// target. Undoable commands that did something go onto the <see cref="UndoStack"/>. On idle
    /// the bound controls are enabled, checked or hidden from the commands' GetCommandState.
    /// </summary>
    public class CommandBroker
    {
        private static readonly Dictionary<Form, CommandBroker> s_brokers = new();

        private readonly Form _owner;
        private readonly Dictionary<Type, Func<ITarget, CommandState>> _stateReaders = new();
        private int _executing;
        private bool _disableAll;

        public CommandBroker(Form owner)
        {
            _owner = owner;
            SourceControls = new CommandSourceCollection(this);
            SourceKeys = new CommandKeyCollection();
            Targets = new CommandTargetCollection();
            UndoStack = new UndoStack(this);

            owner.KeyPreview = true;
            owner.KeyDown += Owner_KeyDown;
            owner.Disposed += Owner_Disposed;
            Application.Idle += Application_Idle;
            s_brokers[owner] = this;
        }

        public event CommandExecuteEventHandler CommandExecuting;
        public event CommandExecuteEventHandler CommandExecuted;
        public event CommandUndoEventHandler CommandUndoing;
        public event CommandUndoEventHandler CommandUndone;
        public event CommandUndoEventHandler CommandRedoing;
        public event CommandUndoEventHandler CommandRedone;

        public CommandSourceCollection SourceControls { get; }

        public CommandKeyCollection SourceKeys { get; }

        public CommandTargetCollection Targets { get; }

        public UndoStack UndoStack { get; }

        /// <summary>True until the owner has loaded; the bound controls are not updated meanwhile.</summary>
        public bool Loading { get; set; } = true;

        /// <summary>True while a command runs.</summary>
        public bool Executing => _executing > 0;

        /// <summary>The broker of the form holding the control, or null.</summary>
        internal static CommandBroker FromControl(Control control)
        {
            var form = control as Form ?? control?.FindForm();
            return form != null && s_brokers.TryGetValue(form, out var broker) ? broker : null;
        }

        public bool Execute(Type commandType, params object[] args) => Execute(commandType, null, args);

        /// <summary>Creates the command that serves the type on a target and runs it; false when no target offers it or its state disables it.</summary>
        public bool Execute(Type commandType, InitializeCommandDelegate initialize, params object[] args)
        {
            var target = FindTarget(commandType, Targets.InSearchOrder(), out var implementation);
            return target != null && IsEnabled(implementation, target) && Run(Create(implementation, initialize), target, args);
        }

        /// <summary>Runs a ready-made command on the target that lists its type, if its state enables it.</summary>
        public bool Execute(ICommand command, params object[] args)
        {
            var target = FindTarget(command.GetType(), Targets.InSearchOrder(), out var implementation);
            return target != null && IsEnabled(implementation, target) && Run(command, target, args);
        }

        private bool IsEnabled(Type implementation, ITarget target) => (GetState(implementation, target) & CommandState.Enabled) != 0;

        /// <summary>
        /// Brings every bound control up to date with its command's state; with disableAll every
        /// one is disabled (and bound keys do nothing) until the next call without it. Not while
        /// the owner is disposed: its controls have left it, and the states need the form.
        /// </summary>
        public void UpdateControls(bool disableAll)
        {
            _disableAll = disableAll;
            if (Loading || _owner.Disposing || _owner.IsDisposed) return;

            var targets = Targets.InSearchOrder();
            foreach (var pair in SourceControls.Bindings)
            {
                var binding = pair.Value;
                var target = FindTarget(binding.CommandType, targets, out var implementation);
                var state = target == null ? CommandState.None : GetState(implementation, target);
                bool enabled = !disableAll && (state & CommandState.Enabled) != 0;
                bool isChecked = (state & CommandState.Checked) != 0;
                bool hidden = (state & CommandState.Hidden) != 0;

                switch (pair.Key)
                {
                    case ToolStripItem item:
                        item.Enabled = enabled;
                        if (item is ToolStripMenuItem menuItem) menuItem.Checked = isChecked;
                        else if (item is ToolStripButton button) button.Checked = isChecked;
                        if (hidden != binding.Hidden) item.Visible = !hidden;
                        break;
                    case Control control:
                        control.Enabled = enabled;
                        if (hidden != binding.Hidden) control.Visible = !hidden;
                        break;
                }
                // Only a source the broker hid is shown again, so visibility set by the program stays.
                binding.Hidden = hidden;
            }
        }

        /// <summary>Drops every binding, target and undo step.</summary>
        public void Clear()
        {
            SourceControls.Clear();
            SourceKeys.Clear();
            Targets.Clear();
            UndoStack.Clear();
        }

        /// <summary>Runs a click or key binding, if its command is enabled; true when it ran.</summary>
        internal bool ExecuteBinding(CommandBinding binding)
        {
            var target = FindTarget(binding.CommandType, Targets.InSearchOrder(), out var implementation);
            if (target == null || _disableAll || (GetState(implementation, target) & CommandState.Enabled) == 0) return false;
            Run(Create(implementation, binding.Initialize), target, binding.Args);
            return true;
        }

        internal void OnCommandUndoing(ICommandUndo command) => CommandUndoing?.Invoke(this, new CommandUndoEventArgs(command));

        internal void OnCommandUndone(ICommandUndo command) => CommandUndone?.Invoke(this, new CommandUndoEventArgs(command));

        internal void OnCommandRedoing(ICommandUndo command) => CommandRedoing?.Invoke(this, new CommandUndoEventArgs(command));

        internal void OnCommandRedone(ICommandUndo command) => CommandRedone?.Invoke(this, new CommandUndoEventArgs(command));

        private bool Run(ICommand command, Target target, object[] args)
        {
            bool done;
            _executing++;
            try
            {
                CommandExecuting?.Invoke(this, new CommandExecuteEventArgs(command));
                done = command.Execute(target, args ?? new object[0]);
                if (done && command is ICommandUndo undoable) UndoStack.Push(undoable);
            }
            finally
            {
                _executing--;
            }
            // Raised whatever the result, so handlers can close what they opened in Executing.
            CommandExecuted?.Invoke(this, new CommandExecuteEventArgs(command));
            return done;
        }

        private static ICommand Create(Type implementation, InitializeCommandDelegate initialize)
        {
            var command = (ICommand)Activator.CreateInstance(implementation, true);
            initialize?.Invoke(command);
            return command;
        }

        private static Target FindTarget(Type commandType, List<Target> targets, out Type implementation)
        {
            foreach (var target in targets)
            {
                implementation = target.GetCommandType(commandType);
                if (implementation != null) return target;
            }
            implementation = null;
            return null;
        }

        private CommandState GetState(Type implementation, ITarget target)
        {
            if (!_stateReaders.TryGetValue(implementation, out var reader))
                _stateReaders[implementation] = reader = CreateStateReader(implementation);
            return reader(target);
        }

        /// <summary>
        /// Reads GetCommandState(ITarget) from the class or the nearest base declaring it (a
        /// "new static" one in a subclass wins); a class without one is always enabled.
        /// </summary>
        private static Func<ITarget, CommandState> CreateStateReader(Type implementation)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            for (var type = implementation; type != null; type = type.BaseType)
            {
                var method = type.GetMethod("GetCommandState", flags, null, new[] { typeof(ITarget) }, null);
                if (method == null) continue;
                if (method.IsStatic)
                    return (Func<ITarget, CommandState>)Delegate.CreateDelegate(typeof(Func<ITarget, CommandState>), method);
                return target => ((Func<ITarget, CommandState>)Delegate.CreateDelegate(
                    typeof(Func<ITarget, CommandState>), Create(implementation, null), method))(target);
            }
            return _ => CommandState.Enabled;
        }

        private void Owner_KeyDown(object sender, KeyEventArgs e)
        {
            if (SourceKeys.TryGet(e.KeyData, out var binding) && ExecuteBinding(binding))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            if (!Executing) UpdateControls(_disableAll);
        }

        private void Owner_Disposed(object sender, EventArgs e)
        {
            Application.Idle -= Application_Idle;
            s_brokers.Remove(_owner);
        }
    }
}
