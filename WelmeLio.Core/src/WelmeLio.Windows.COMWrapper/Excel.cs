using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace WelmeLio.Windows.COMWrapper
{
    /// <summary>
    /// Excel's automation object ("Excel.Application"), driven late bound: Workbooks.Add(),
    /// ActiveSheet, Cells.Item(row, column).Value2 and Visible. On Windows the registered COM
    /// class is used; there is no COM under Mono, so otherwise a class carrying the ProgId
    /// attribute "Excel.Application" is looked for in the program's assemblies and those beside it.
    /// </summary>
    public sealed class Excel
    {
        public const string ProgId = "Excel.Application";

        private readonly Lazy<Type> _automationType = new(FindAutomationType);

        private Excel()
        {
        }

        public static Excel Instance { get; } = new();

        public bool IsAvailable() => _automationType.Value != null;

        /// <summary>Starts Excel with a new workbook and returns its active sheet.</summary>
        public ExcelSheet NewSheet()
        {
            var type = _automationType.Value ?? throw new InvalidOperationException("Excel is not available.");
            var application = Activator.CreateInstance(type);
            var workbook = Invoke(Invoke(application, "Workbooks", BindingFlags.GetProperty), "Add", BindingFlags.InvokeMethod);
            return new ExcelSheet(application, Invoke(workbook, "ActiveSheet", BindingFlags.GetProperty));
        }

        internal static object Invoke(object target, string member, BindingFlags kind, params object[] args) =>
            target.GetType().InvokeMember(member, kind | BindingFlags.Public | BindingFlags.Instance, null, target, args);

        private static Type FindAutomationType()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                var com = Type.GetTypeFromProgID(ProgId, false);
                if (com != null) return com;
            }

            foreach (var assembly in CandidateAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }

                var found = types.FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == ProgId);
                if (found != null) return found;
            }
            return null;
        }

        private static IEnumerable<Assembly> CandidateAssemblies()
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList();
            foreach (var assembly in loaded) yield return assembly;

            var known = new HashSet<string>(loaded.Select(a => a.Location), StringComparer.OrdinalIgnoreCase);
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var file in Directory.GetFiles(folder, "*.dll").Concat(Directory.GetFiles(folder, "*.exe")))
            {
                if (known.Contains(file)) continue;
                Assembly assembly;
                try
                {
                    assembly = Assembly.LoadFrom(file);
                }
                catch (Exception ex) when (ex is BadImageFormatException || ex is FileLoadException)
                {
                    continue; // not a .NET assembly
                }
                yield return assembly;
            }
        }
    }
}
