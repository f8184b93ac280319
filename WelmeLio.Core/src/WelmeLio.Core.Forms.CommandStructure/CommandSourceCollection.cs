using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>
    /// Controls bound to commands: menu items, tool strip buttons, link labels and buttons. A
    /// click runs the bound command; the broker keeps each source's Enabled, Checked and Visible
    /// in step with the command's state.
    /// </summary>
    public class CommandSourceCollection
    {
        private readonly CommandBroker _broker;
        private readonly Dictionary<Component, CommandBinding> _bindings = new();

        internal CommandSourceCollection(CommandBroker broker) => _broker = broker;

        internal IEnumerable<KeyValuePair<Component, CommandBinding>> Bindings => _bindings;

        public void Add(Component source, Type commandType, params object[] args) => Add(source, commandType, null, args);

        /// <summary>Binds the source; binding it again replaces the earlier binding.</summary>
        public void Add(Component source, Type commandType, InitializeCommandDelegate initialize, params object[] args)
        {
            if (!_bindings.ContainsKey(source)) Hook(source, true);
            _bindings[source] = new CommandBinding(commandType, initialize, args);
        }

        public void Remove(Component source)
        {
            if (_bindings.Remove(source)) Hook(source, false);
        }

        /// <summary>Unbinds every item of the collection.</summary>
        public void Remove(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items) Remove(item);
        }

        internal void Clear()
        {
            foreach (var source in new List<Component>(_bindings.Keys)) Remove(source);
        }

        private void Hook(Component source, bool attach)
        {
            switch (source)
            {
                case ToolStripItem item:
                    if (attach) item.Click += Source_Click; else item.Click -= Source_Click;
                    break;
                case LinkLabel link:
                    if (attach) link.LinkClicked += Link_LinkClicked; else link.LinkClicked -= Link_LinkClicked;
                    break;
                case Control control:
                    if (attach) control.Click += Source_Click; else control.Click -= Source_Click;
                    break;
            }
        }

        private void Source_Click(object sender, EventArgs e) => Run((Component)sender, null);

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => Run((Component)sender, e.Link?.LinkData);

        /// <summary>Runs the source's binding; a clicked link's data is the argument of a binding without its own.</summary>
        private void Run(Component source, object linkData)
        {
            if (!_bindings.TryGetValue(source, out var binding)) return;
            if (linkData != null && binding.Args.Length == 0) binding = new CommandBinding(binding.CommandType, binding.Initialize, new[] { linkData });
            _broker.ExecuteBinding(binding);
        }
    }
}
