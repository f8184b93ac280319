using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace WelmeLio.Core.Settings
{
    /// <summary>
    /// The root of a settings tree kept in one XML file: each node is a &lt;Setting Name=".."&gt;
    /// element, each value a &lt;Value Name=".."&gt; element holding its text.
    /// </summary>
    public class SettingStore : Setting
    {
        public SettingStore(string fileName)
        {
            FileName = fileName;
            Load();
        }

        public string FileName { get; }

        /// <summary>Reads the file again, dropping what is held; a missing file gives an empty tree.</summary>
        public void Load()
        {
            Children.Clear();
            if (File.Exists(FileName)) Read(XDocument.Load(FileName).Root, this);
        }

        public void Save()
        {
            var directory = Path.GetDirectoryName(FileName);
            if (!string.IsNullOrEmpty(directory)) Directory.CreateDirectory(directory);
            new XDocument(Write(new XElement("Settings"), this)).Save(FileName);
        }

        private static void Read(XElement element, Setting setting)
        {
            foreach (var value in element.Elements("Value"))
                setting[(string)value.Attribute("Name")] = value.Value;
            foreach (var child in element.Elements("Setting"))
                Read(child, setting.AddPath((string)child.Attribute("Name")));
        }

        private static XElement Write(XElement element, Setting setting)
        {
            foreach (KeyValuePair<string, object> value in setting.Values)
                element.Add(new XElement("Value", new XAttribute("Name", value.Key),
                    Convert.ToString(value.Value, CultureInfo.InvariantCulture)));
            foreach (KeyValuePair<string, Setting> child in setting.Children)
                element.Add(Write(new XElement("Setting", new XAttribute("Name", child.Key)), child.Value));
            return element;
        }
    }
}
