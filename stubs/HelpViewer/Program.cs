// STAND-IN for the Windows help viewer (hh.exe), which is not here. Started as
// "hh.exe -mapid <topic id> <help file>" like the real one, it shows the topic's title from the
// plain stand-in help file (lines "id<TAB>title") and lists the other topics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Editor.Stubs.HelpViewer
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // Only the "-mapid <topic id> <help file>" form is accepted in this stub. hh.exe also
            // opens a help file given alone, which here prints the usage and returns 1.
            if (args.Length != 3 || args[0] != "-mapid")
            {
                Console.WriteLine("Usage: hh.exe -mapid <topic id> <help file>");
                return 1;
            }

            var topic = args[1];
            var file = args[2];
            var topics = File.Exists(file)
                ? File.ReadAllLines(file).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split(new[] { '\t' }, 2))
                    .Where(p => p.Length == 2).ToDictionary(p => p[0].Trim(), p => p[1].Trim())
                : new Dictionary<string, string>();

            Application.EnableVisualStyles();
            Application.Run(CreateWindow(file, topic, topics));
            return 0;
        }

        private static Form CreateWindow(string file, string topic, Dictionary<string, string> topics)
        {
            var form = new Form { Text = "Help - " + Path.GetFileName(file), ClientSize = new Size(480, 320), StartPosition = FormStartPosition.CenterScreen };
            var heading = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(8), Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f, FontStyle.Bold) };
            var list = new ListBox { Dock = DockStyle.Fill };
            foreach (var pair in topics) list.Items.Add(pair.Key + "  " + pair.Value);

            void Show(string id) => heading.Text = topics.TryGetValue(id, out var title)
                ? "Topic " + id + ": " + title
                : "Topic " + id + " is not in " + Path.GetFileName(file) + ".";

            list.SelectedIndexChanged += (s, e) => Show(topics.Keys.ElementAt(list.SelectedIndex));
            Show(topic);
            var index = topics.Keys.ToList().IndexOf(topic);
            if (index >= 0) list.SelectedIndex = index;

            form.Controls.Add(list);
            form.Controls.Add(heading);
            return form;
        }
    }
}
