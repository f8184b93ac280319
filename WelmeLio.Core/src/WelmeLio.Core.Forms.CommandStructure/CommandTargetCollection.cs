using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.CommandStructure
{
    /// <summary>The live command targets of a <see cref="CommandBroker"/>.</summary>
    public class CommandTargetCollection
    {
        private readonly List<Target> _targets = new();

        internal CommandTargetCollection()
        {
        }

        public void AddTarget(Target target) => _targets.Add(target);

        /// <summary>Removes the targets of the control.</summary>
        public void Remove(Control control) => _targets.RemoveAll(target => target.Control == control);

        /// <summary>Removes the targets whose control is of the type or derived from it.</summary>
        public void RemoveControlType(Type controlType) => _targets.RemoveAll(target => controlType.IsInstanceOfType(target.Control));

        /// <summary>Removes the targets whose control lies inside the parent.</summary>
        public void RemoveChildren(Control parent) => _targets.RemoveAll(target => parent.Contains(target.Control));

        internal void Clear() => _targets.Clear();

        /// <summary>
        /// The order in which targets are asked for a command: those containing the focus, the
        /// innermost first, then the others, the most recently added first.
        /// </summary>
        internal List<Target> InSearchOrder()
        {
            var newestFirst = Enumerable.Reverse(_targets).ToList();
            var focused = newestFirst.Where(target => target.Control.ContainsFocus).ToList();
            return focused.OrderByDescending(target => Depth(target.Control))
                .Concat(newestFirst.Except(focused))
                .ToList();
        }

        private static int Depth(Control control)
        {
            int depth = 0;
            for (var parent = control.Parent; parent != null; parent = parent.Parent) depth++;
            return depth;
        }
    }
}
