using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WelmeLio.ApplicationCore.Common.ErrorHandlers;
using WelmeLio.ApplicationCore.Common.Licensing;
using WelmeLio.ApplicationCore.Common.Local;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Settings;
using WelmeLio.Core.WEB.Model;

namespace WelmeLio.ApplicationCore.Common
{
    /// <summary>
    /// The running program's context: its paths, command line, settings, licences and crash
    /// handling. The program derives one class from it (through ExecutionContextForm); that
    /// instance is Current for the life of the process.
    /// </summary>
    public abstract class ExecutionContextCommon
    {
        /// <summary>The name of the application settings file in the user data folder.</summary>
        public const string AppSettingsFileName = "Application.settings";

        /// <summary>The name of the user settings file, beside the application settings.</summary>
        public const string UserSettingsFileName = "User.settings";

        /// <summary>Where the licence server is asked when no setting says otherwise: this machine.</summary>
        public const string DefaultLicenseServer = "http://127.0.0.1:47811/";

        /// <summary>Where the update service is asked when no setting says otherwise: this machine.</summary>
        public const string DefaultUpdateService = "http://127.0.0.1:47812/";

        private const string LicensesPath = "Licenses";
        private const int MemoryCleanupDelayMs = 2000;

        private readonly string[] _knownRoles;
        private readonly List<License> _licenses = new();
        private readonly object _cleanupLock = new();
        private System.Threading.Timer _cleanupTimer;

        /// <param name="roles">The licence roles the product knows, comma separated, the free
        /// edition first (e.g. "LITE,PRO_FULL"). Without a licence only the first is held.</param>
        protected ExecutionContextCommon(string roles)
        {
            _knownRoles = SplitRoles(roles);
            Current = this;
        }

        /// <summary>
        /// The folder of the running product's settings and data: the user's application data
        /// folder, then the company and product of the program that was started. The editor and
        /// Editor.Extensions carry the same company and product, so both find the same files.
        /// </summary>
        public static string DefaultUserDataPath =>
            Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName), Application.ProductName);

        public static ExecutionContextCommon Current { get; private set; }

        #region Environment

        /// <summary>The folder of the program, without a trailing separator.</summary>
        public string ExeDirectory { get; private set; }

        /// <summary>The program's file name without extension.</summary>
        public string ExeName { get; private set; }

        public string ProductName { get; private set; }

        public string CompanyName { get; private set; }

        public Version ProductVersion { get; private set; }

        public abstract string ProductCode { get; }

        /// <summary>When true, an application settings file beside the program makes the program
        /// keep all its settings and data there.</summary>
        public virtual bool AllowPortable => false;

        public string UserDataPath { get; private set; }

        public string TempDataPath { get; private set; }

        public EnvironmentInformation EnvironmentInformation { get; private set; }

        public CmdLineParsed CommandLine { get; private set; }

        /// <summary>
        /// Fills the paths, the environment details and the command line. The paths come from the
        /// program that was started (the entry assembly).
        /// </summary>
        protected void InitialiseEnvironment(string[] args)
        {
            var entry = Assembly.GetEntryAssembly() ?? GetType().Assembly;
            ExeDirectory = Path.GetDirectoryName(entry.Location);
            ExeName = Path.GetFileNameWithoutExtension(entry.Location);
            ProductName = Application.ProductName;
            CompanyName = Application.CompanyName;
            ProductVersion = entry.GetName().Version;

            UserDataPath = AllowPortable && File.Exists(Path.Combine(ExeDirectory, AppSettingsFileName))
                ? ExeDirectory
                : DefaultUserDataPath;
            Directory.CreateDirectory(UserDataPath);

            // The temporary folder is shared by all users on Unix, so the user name is part of it.
            TempDataPath = Path.Combine(Path.GetTempPath(), CompanyName + "." + ProductName + "." + Environment.UserName);
            Directory.CreateDirectory(TempDataPath);

            EnvironmentInformation = new EnvironmentInformation();
            CommandLine = new CmdLineParsed(args);
        }

        #endregion

        #region Settings

        /// <summary>The product's settings (Application.settings), shared with Editor.Extensions.</summary>
        public SettingStore AppSettings { get; private set; }

        /// <summary>The user's own settings: window positions, recent files, dialog choices.</summary>
        public UserSettings UserSettings { get; private set; }

        /// <summary>Loads both settings files from the user data folder and merges what
        /// Editor.Extensions saved since.</summary>
        protected void LoadSettings()
        {
            AppSettings = OpenStore(Path.Combine(UserDataPath, AppSettingsFileName), p => new SettingStore(p));
            UserSettings = OpenStore(Path.Combine(UserDataPath, UserSettingsFileName), p => new UserSettings(p));
            MergeAssociationsUpdate();
        }

        public void SaveSettings()
        {
            foreach (var store in new[] { AppSettings, UserSettings })
            {
                try
                {
                    store?.Save();
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Logging.WriteError("Saving settings '" + store.FileName + "'", ex);
                }
            }
        }

        /// <summary>Takes in the settings other programs of the product changed since the last look.</summary>
        public void RefreshSettings() => MergeAssociationsUpdate();

        /// <summary>
        /// Editor.Extensions writes its file associations to "[product].Associations.update" beside
        /// the settings file rather than to the file itself. Its nodes replace those under
        /// "Associations"; a node without values is a deleted extension. The update file is
        /// removed once merged and saved.
        /// </summary>
        private void MergeAssociationsUpdate()
        {
            // Built the way Editor.Extensions builds it, so both programs name the same file with
            // or without Mono's path mapping.
            var updatePath = Path.GetDirectoryName(AppSettings.FileName) + "\\" + ProductName + ".Associations.update";
            if (!File.Exists(updatePath)) return;

            try
            {
                var update = new SettingStore(updatePath).GotoPath("Associations");
                if (update != null)
                {
                    var target = AppSettings.AddPath("Associations");
                    foreach (var pair in update.Children)
                    {
                        if (pair.Value.Values.Count == 0)
                        {
                            target.Children.Remove(pair.Key);
                            continue;
                        }

                        var node = target.AddPath(pair.Key);
                        node.Children.Clear();
                        foreach (var value in pair.Value.Values) node[value.Key] = value.Value;
                    }
                }

                AppSettings.Save();
                File.Delete(updatePath);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException)
            {
                Logging.WriteError("Merging '" + updatePath + "'", ex);
            }
        }

        /// <summary>Opens a settings file; an unreadable one is kept aside as ".bad" and replaced
        /// by an empty store.</summary>
        private static T OpenStore<T>(string path, Func<string, T> open) where T : SettingStore
        {
            try
            {
                return open(path);
            }
            catch (XmlException ex)
            {
                Logging.WriteError("Reading settings '" + path + "'", ex);
                File.Copy(path, path + ".bad", true);
                File.Delete(path);
                return open(path);
            }
        }

        /// <summary>A value under AppSettings, without creating the node when it is absent.</summary>
        public T GetAppSetting<T>(string path, string name, T defaultValue)
        {
            var node = AppSettings.GotoPath(path);
            return node != null ? node.GetValue(name, defaultValue) : defaultValue;
        }

        /// <summary>The proxy for web requests, or null for a direct connection.</summary>
        protected abstract ProxyConfig LoadProxySettings();

        #endregion

        #region Licences

        /// <summary>The licences the licence server accepted in this session.</summary>
        public IReadOnlyList<License> Licenses => _licenses.AsReadOnly();

        public License PrimaryLicense => _licenses.Count > 0 ? _licenses[0] : null;

        /// <summary>The keys registered on this machine; they count only once the server accepts them.</summary>
        public IReadOnlyList<string> LicenseKeys =>
            (AppSettings.GotoPath(LicensesPath)?.Children.Values ?? Enumerable.Empty<Setting>())
            .Select(s => s.GetValue("Key", string.Empty)).Where(k => k.Length > 0).ToList();

        /// <summary>True when any of the comma separated roles is held.</summary>
        public bool HasRoleAny(string roles)
        {
            var held = HeldRoles();
            return SplitRoles(roles).Any(r => held.Contains(r, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>True while no role above the free edition is held: the lite limits apply.</summary>
        public bool IsRole_LiteFunctionaly() => !_knownRoles.Skip(1).Any(r => HasRoleAny(r));

        /// <summary>True while the lite limits apply and no licence at all is held: the program
        /// shows that it is an evaluation copy.</summary>
        public bool IsRole_LiteVisually() => IsRole_LiteFunctionaly() && PrimaryLicense == null;

        public string MakeEvaluationMessage() => ProductName + " Lite - unlicensed evaluation copy";

        public string MakeWindowTitle(string name, bool dirty)
        {
            var title = ProductName + (IsRole_LiteVisually() ? " Lite" : string.Empty);
            return string.IsNullOrEmpty(name) ? title : name + (dirty ? "*" : string.Empty) + " - " + title;
        }

        /// <summary>Registers a key with the licence server; only an accepted key is kept.</summary>
        public LicenseReply AddLicense(string key)
        {
            key = key.Trim();
            var reply = CreateLicenseClient().Activate(key);
            if (reply.Accepted)
            {
                if (!LicenseKeys.Contains(key)) StoreLicenseKeys(LicenseKeys.Concat(new[] { key }));
                _licenses.RemoveAll(l => l.Key == key);
                _licenses.Add(reply.License);
                OnLicensesChanged();
            }
            return reply;
        }

        public void RemoveLicense(string key)
        {
            StoreLicenseKeys(LicenseKeys.Where(k => k != key));
            if (_licenses.RemoveAll(l => l.Key == key) > 0) OnLicensesChanged();
        }

        /// <summary>Asks the licence server about every registered key. Safe off the UI thread;
        /// network failures throw.</summary>
        public List<LicenseReply> AskLicenseServer()
        {
            var client = CreateLicenseClient();
            return LicenseKeys.Select(client.Check).ToList();
        }

        /// <summary>Makes the accepted keys of a check the licences held.</summary>
        public void ApplyLicenseReplies(IEnumerable<LicenseReply> replies)
        {
            var accepted = replies.Where(r => r.Accepted).Select(r => r.License).ToList();
            var changed = accepted.Count != _licenses.Count || accepted.Where((l, i) => l.Key != _licenses[i].Key).Any();
            _licenses.Clear();
            _licenses.AddRange(accepted);
            if (changed) OnLicensesChanged();
        }

        /// <summary>Called whenever the licences held change.</summary>
        protected abstract void OnLicensesChanged();

        private LicenseServerClient CreateLicenseClient() =>
            new(GetAppSetting(@"Application\Licensing", "Server", DefaultLicenseServer), ProductCode, LoadProxySettings());

        /// <summary>Asks the update service for the latest released version.</summary>
        public Version GetLatestVersion() =>
            new UpdateServiceClient(GetAppSetting(@"Application\Updates", "Server", DefaultUpdateService), ProductCode, LoadProxySettings())
                .GetLatestVersion();

        private IEnumerable<string> HeldRoles() =>
            _licenses.Count == 0
                ? _knownRoles.Take(1)
                : _licenses.SelectMany(l => l.Roles).Where(r => _knownRoles.Contains(r, StringComparer.OrdinalIgnoreCase));

        private void StoreLicenseKeys(IEnumerable<string> keys)
        {
            var list = keys.ToList();
            var node = AppSettings.AddPath(LicensesPath);
            node.Children.Clear();
            for (var i = 0; i < list.Count; i++) node.AddPath("License_" + (i + 1))["Key"] = list[i];
            SaveSettings();
        }

        private static string[] SplitRoles(string roles) =>
            (roles ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim()).ToArray();

        #endregion

        #region Crashes

        /// <summary>The crash handlers, run in order on an unhandled exception.</summary>
        public ErrorHandlerCollection ErrorHandlers { get; } = new();

        /// <summary>True once an unhandled exception occurred; windows then close without asking.</summary>
        public bool Crashing { get; private set; }

        /// <summary>Records the exception and runs the crash handlers, once per process.</summary>
        protected void HandleCrash(Exception exception)
        {
            if (Crashing) return;
            Crashing = true;

            var report = new ErrorReport(exception);
            ErrorHandlers.Run(report);
            AppLog.Output.WriteLine("CRASH REPORT" + Environment.NewLine + report);
        }

        #endregion

        #region Memory

        /// <summary>Collects garbage shortly after the last call, once the current work has settled.</summary>
        public void StartMemoryCleanup()
        {
            lock (_cleanupLock)
            {
                _cleanupTimer ??= new System.Threading.Timer(_ => CleanMemory(), null, Timeout.Infinite, Timeout.Infinite);
                _cleanupTimer.Change(MemoryCleanupDelayMs, Timeout.Infinite);
            }
        }

        private static void CleanMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        #endregion

        #region Application steps

        /// <summary>Runs once everything is set up, before the message loop; opens the first windows.</summary>
        protected abstract void ApplicationInitialise();

        /// <summary>Runs after the last window closed; the base saves the settings.</summary>
        protected virtual void ApplicationClosing()
        {
            lock (_cleanupLock)
            {
                _cleanupTimer?.Dispose();
                _cleanupTimer = null;
            }
            SaveSettings();
        }

        /// <summary>Shows the command line usage; called instead of starting when help was asked for.</summary>
        protected abstract void ApplicationShowCommandLineHelp();

        /// <summary>Another start of the program handed over its arguments; returns the number of
        /// windows opened or brought forward.</summary>
        public abstract int ApplicationStartInstance(string[] args);

        #endregion
    }
}
