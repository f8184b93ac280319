using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.HelpStructure
{
    /// <summary>Maps control types to help topics and shows the topic for a control.</summary>
    public class HelpMap<T> : IDisposable
    {
        private readonly T _defaultTopic;
        private readonly string _helpFile;
        private readonly Dictionary<Type, T> _topics = new();

        public HelpMap(T defaultTopic, string helpFile)
        {
            _defaultTopic = defaultTopic;
            _helpFile = helpFile;
        }

        public void AddType(Type controlType, T topic) => _topics[controlType] = topic;

        /// <summary>
        /// Shows the topic of the first mapped type met going out from the control through its
        /// parents (and a window's owner); the default topic when none is mapped.
        /// </summary>
        public void ShowHelp(Control control)
        {
            HelpViewer.ShowTopic(_helpFile, Convert.ToString(FindTopic(control)));
        }

        public void Dispose() => _topics.Clear();

        private T FindTopic(Control control)
        {
            for (var current = control; current != null; current = current.Parent ?? (current as Form)?.Owner)
            {
                var mapped = _topics.FirstOrDefault(p => p.Key.IsInstanceOfType(current));
                if (mapped.Key != null) return mapped.Value;
            }
            return _defaultTopic;
        }
    }
}
