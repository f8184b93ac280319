using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelmeLio.Core.Forms.Windows
{
    /// <summary>
    /// Gives the controls under a root their tab order from where they sit, and runs actions
    /// (such as double buffering) on every control on the way.
    /// </summary>
    public class TabOrderManager
    {
        public enum TabScheme
        {
            /// <summary>Rows first: left to right, then down.</summary>
            AcrossFirst,
            /// <summary>Keeps the order set in the designer.</summary>
            Designer,
            RowMajor,
            RightThenDown,
            AcrossThenDown,
            /// <summary>Columns first: top to bottom, then right.</summary>
            LeftToRight,
            LeftToRightTopToBottom
        }

        private readonly Control _root;
        private readonly List<Action<Control>> _actions = new();

        public TabOrderManager(Control root) => _root = root;

        public TabOrderManager AddControlAction(Action<Control> action)
        {
            _actions.Add(action);
            return this;
        }

        public void SetTabOrder(TabScheme scheme)
        {
            foreach (var action in _actions) action(_root);
            Order(_root, scheme);
        }

        private void Order(Control parent, TabScheme scheme)
        {
            var children = parent.Controls.Cast<Control>().ToList();
            IEnumerable<Control> ordered = scheme switch
            {
                TabScheme.Designer => children,
                TabScheme.LeftToRight => children.OrderBy(c => c.Left).ThenBy(c => c.Top),
                _ => children.OrderBy(c => c.Top).ThenBy(c => c.Left)
            };

            var index = 0;
            foreach (var child in ordered.ToList())
            {
                if (scheme != TabScheme.Designer) child.TabIndex = index++;
                foreach (var action in _actions) action(child);
                Order(child, scheme);
            }
        }
    }
}
