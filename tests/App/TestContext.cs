using System;
using System.IO;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.WEB.Model;

namespace Editor.Tests.App
{
    /// <summary>A program context like the editor's, started on a temporary user data folder.</summary>
    internal sealed class TestContext : ExecutionContextForm
    {
        /// <summary>The tests that start a context share process-wide state (Current, the
        /// environment), so they run one at a time.</summary>
        public const string Collection = "Program context";

        public TestContext() : base("LITE,PRO_FULL")
        {
        }

        public override string ProductCode => "TEST";

        public bool HelpShown { get; private set; }

        /// <summary>Sets up the environment and loads the settings, as the start-up does.</summary>
        public static TestContext Start(string configHome, params string[] args)
        {
            // Mono takes the application data folder from XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            var context = new TestContext();
            context.InitialiseEnvironment(args);
            if (!context.UserDataPath.StartsWith(configHome)) throw new InvalidOperationException("User data outside the test folder: " + context.UserDataPath);
            context.LoadSettings();
            return context;
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "EditorTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>What the program does after its last window closed.</summary>
        public void Close() => ApplicationClosing();

        public override int ApplicationStartInstance(string[] args) => args.Length;

        protected override void ApplicationShowCommandLineHelp() => HelpShown = true;

        protected override ProxyConfig LoadProxySettings() => null;
    }
}
