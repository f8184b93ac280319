/*
 * Builds a form with a menu, a tool strip and two panels. Each panel is registered as a command
 * target that maps generic command types to its own classes, and CommandBroker binds menu items,
 * buttons and keys to those types. The probe commands write what they received to static fields,
 * so a test can see which target and which concrete class ran, and with which arguments. Other
 * tests check that the state a command reports reaches its bound item, and that an undoable
 * command goes on the broker's undo stack only when Execute returns true.
 */
using System;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using Xunit;

namespace Editor.Tests.Commands
{
    /// <summary>
    /// The broker through a small form: a menu item, tool strip buttons and keys bound to test
    /// commands, with two panels as targets.
    /// </summary>
    public class CommandBrokerTests
    {
        private sealed class TestForm : Form
        {
            public readonly ToolStripMenuItem MiProbe = new("Probe"), MiState = new("State");
            public readonly ToolStripButton TbbSet = new("Set"), TbbUndo = new("Undo"), TbbRedo = new("Redo");
            public readonly Panel PanelA = new() { Dock = DockStyle.Left }, PanelB = new() { Dock = DockStyle.Right };
            public readonly TextBox TextA = new();
            public readonly CommandBroker Broker;

            public TestForm()
            {
                var menu = new MenuStrip();
                menu.Items.AddRange(new ToolStripItem[] { MiProbe, MiState });
                var tools = new ToolStrip();
                tools.Items.AddRange(new ToolStripItem[] { TbbSet, TbbUndo, TbbRedo });
                PanelA.Controls.Add(TextA);
                Controls.AddRange(new Control[] { PanelA, PanelB, tools, menu });
                Broker = new CommandBroker(this) { Loading = false };
            }

            /// <summary>
            /// Calls OnKeyDown directly, so key bindings are tested without a real key press.
            /// </summary>
            public void Press(Keys keyData) => OnKeyDown(new KeyEventArgs(keyData));
        }

        private sealed class TestTarget : Target
        {
            public TestTarget(Control control, params Type[] pairs) : base(control)
            {
                // Types come in pairs: the command type asked for, then the class this target runs
                // for it. An odd count would index past the end of the array.
                for (int i = 0; i < pairs.Length; i += 2) Add(pairs[i], pairs[i + 1]);
            }
        }

        /// <summary>The generic command the bindings name; each target maps it to its own class.</summary>
        private abstract class CmdProbe : ICommand
        {
            /// <summary>
            /// Static fields hold the last call because the broker, not the test, creates the
            /// command object.
            /// </summary>
            public static ITarget LastTarget;
            public static object[] LastArgs;
            public static Type LastType;
            public static string LastInit;
            /// <summary>
            /// Filled by the initialiser a binding passes, before Execute runs.
            /// </summary>
            public string Init;

            public bool Execute(ITarget target, params object[] aobjParams)
            {
                LastTarget = target;
                LastArgs = aobjParams;
                LastType = GetType();
                LastInit = Init;
                return true;
            }
        }

        /// <summary>
        /// The private constructors leave creating these classes to the broker.
        /// </summary>
        private sealed class CmdProbeA : CmdProbe { private CmdProbeA() { } }

        private sealed class CmdProbeB : CmdProbe { private CmdProbeB() { } }

        private sealed class CmdState : ICommand
        {
            /// <summary>
            /// Static, so a test can change the state the broker reads through GetCommandState.
            /// </summary>
            public static CommandState State = CommandState.Enabled;

            private CmdState() { }

            public bool Execute(ITarget target, params object[] aobjParams) => true;

            /// <summary>
            /// The broker reads this static method when it updates the bound items' Enabled,
            /// Checked and Available.
            /// </summary>
            public static CommandState GetCommandState(ITarget target) => State;
        }

        /// <summary>Sets the target control's text to argument 0; false when that changes nothing.</summary>
        private sealed class CmdSetText : ICommandUndo
        {
            private Control _control;
            private string _before, _after;

            private CmdSetText() { }

            public bool Execute(ITarget target, params object[] aobjParams)
            {
                _control = target.Control;
                _before = _control.Text;
                _after = (string)aobjParams[0];
                _control.Text = _after;
                // Returning false when the text already had this value tells the broker to keep no
                // undo step.
                return _before != _after;
            }

            /// <summary>
            /// Undo and Redo reuse the control and texts stored by Execute, so each kept instance
            /// restores its own step.
            /// </summary>
            public void Undo() => _control.Text = _before;

            public void Redo() => _control.Text = _after;
        }

        [Fact]
        public void ClickAndKeyRunTheMappedCommandOnTheRightTargetWithTheirArguments()
        {
            using var form = new TestForm();
            form.Broker.Targets.AddTarget(new TestTarget(form.PanelA, typeof(CmdProbe), typeof(CmdProbeA)));
            form.Broker.Targets.AddTarget(new TestTarget(form.PanelB, typeof(CmdProbe), typeof(CmdProbeB)));
            // The lambda runs on the new command object before Execute, and "x" and 1 become its
            // arguments.
            form.Broker.SourceControls.Add(form.MiProbe, typeof(CmdProbe), cmd => ((CmdProbe)cmd).Init = "init", "x", 1);
            // A key binding passes its arguments as one array, here a single true.
            form.Broker.SourceKeys.Add(Keys.Control | Keys.Return, typeof(CmdProbe), new object[] { true });

            // No focus: the most recently added target serves the command.
            form.MiProbe.PerformClick();
            Assert.Same(form.PanelB, CmdProbe.LastTarget.Control);
            Assert.Equal(typeof(CmdProbeB), CmdProbe.LastType);
            Assert.Equal(new object[] { "x", 1 }, CmdProbe.LastArgs);
            Assert.Equal("init", CmdProbe.LastInit);

            // The target holding the focus comes first.
            form.Show();
            form.Activate();
            // The window system may take a moment to give the new window the focus.
            for (var i = 0; i < 50 && !form.PanelA.ContainsFocus; i++)
            {
                form.TextA.Focus();
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(form.PanelA.ContainsFocus);
            // The same CmdProbe binding now resolves to CmdProbeA on PanelA.
            form.Press(Keys.Control | Keys.Return);
            Assert.Equal(typeof(CmdProbeA), CmdProbe.LastType);
            Assert.Same(form.PanelA, CmdProbe.LastTarget.Control);
            Assert.Equal(new object[] { true }, CmdProbe.LastArgs);

            // An unbound key and a removed binding run nothing.
            CmdProbe.LastType = null;
            form.Press(Keys.F2);
            // After Remove the menu item still clicks, but the click no longer reaches the broker.
            form.Broker.SourceControls.Remove(form.MiProbe);
            form.MiProbe.PerformClick();
            Assert.Null(CmdProbe.LastType);
        }

        [Fact]
        public void CommandStateReachesTheBoundItem()
        {
            using var form = new TestForm();
            // CmdState maps to itself, so the target runs the very type the binding names.
            form.Broker.Targets.AddTarget(new TestTarget(form.PanelA, typeof(CmdState), typeof(CmdState)));
            form.Broker.SourceControls.Add(form.MiState, typeof(CmdState));
            form.Broker.SourceControls.Add(form.TbbSet, typeof(CmdSetText), "a");

            CmdState.State = CommandState.Enabled | CommandState.Checked;
            // UpdateControls asks each bound command for its state and applies it to the item.
            form.Broker.UpdateControls(false);
            Assert.True(form.MiState.Enabled);
            Assert.True(form.MiState.Checked);
            Assert.False(form.TbbSet.Enabled); // no target offers CmdSetText

            CmdState.State = CommandState.Disabled;
            form.Broker.UpdateControls(false);
            Assert.False(form.MiState.Enabled);
            Assert.False(form.MiState.Checked);

            CmdState.State = CommandState.Hidden;
            form.Broker.UpdateControls(false);
            Assert.False(form.MiState.Available);
            CmdState.State = CommandState.Enabled;
            // With true, the hidden item becomes available again but stays disabled even though
            // the state is Enabled.
            form.Broker.UpdateControls(true);
            Assert.True(form.MiState.Available);
            Assert.False(form.MiState.Enabled);
        }

        [Fact]
        public void UndoThenRedoRestoresEachStateAndFalseKeepsNoUndoStep()
        {
            using var form = new TestForm();
            form.PanelA.Text = "start";
            form.Broker.Targets.AddTarget(new TestTarget(form.PanelA,
                typeof(CmdSetText), typeof(CmdSetText), typeof(CmdUndo), typeof(CmdUndo), typeof(CmdRedo), typeof(CmdRedo)));
            form.Broker.SourceControls.Add(form.TbbUndo, typeof(CmdUndo));
            form.Broker.SourceControls.Add(form.TbbRedo, typeof(CmdRedo));
            int undone = 0, redone = 0;
            // The counters show that each undo or redo click raises the broker's event once.
            form.Broker.CommandUndone += (sender, e) => undone++;
            form.Broker.CommandRedone += (sender, e) => redone++;

            form.Broker.UpdateControls(false);
            // With nothing on the undo stack, the undo button starts disabled.
            Assert.False(form.TbbUndo.Enabled);

            Assert.True(form.Broker.Execute(typeof(CmdSetText), "one"));
            Assert.True(form.Broker.Execute(typeof(CmdSetText), "two"));
            // Nothing changes, so the command returns false and leaves no undo step.
            Assert.False(form.Broker.Execute(typeof(CmdSetText), "two"));

            form.Broker.UpdateControls(false);
            Assert.True(form.TbbUndo.Enabled);
            Assert.False(form.TbbRedo.Enabled);

            form.TbbUndo.PerformClick();
            Assert.Equal("one", form.PanelA.Text);
            form.TbbUndo.PerformClick();
            Assert.Equal("start", form.PanelA.Text);
            // Two undos reach "start", which shows that only two steps were kept.
            Assert.False(form.Broker.UndoStack.CanUndo());

            form.Broker.UpdateControls(false);
            Assert.False(form.TbbUndo.Enabled);
            // Both steps now sit on the redo side, so redo is enabled and undo is not.
            Assert.True(form.TbbRedo.Enabled);

            form.TbbRedo.PerformClick();
            Assert.Equal("one", form.PanelA.Text);
            form.TbbRedo.PerformClick();
            Assert.Equal("two", form.PanelA.Text);
            Assert.False(form.Broker.UndoStack.CanRedo());
            // Two clicks each way raise two events of each kind.
            Assert.Equal(2, undone);
            Assert.Equal(2, redone);
        }
    }
}
