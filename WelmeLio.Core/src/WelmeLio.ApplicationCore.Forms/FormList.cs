using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelmeLio.ApplicationCore.Forms
{
    /// <summary>The program's top-level windows. A window leaves the list when it closes.</summary>
    public class FormList : IEnumerable<Form>
    {
        private readonly List<Form> _forms = new();

        /// <summary>Raised when the last window in the list has closed.</summary>
        public event EventHandler LastFormClosed;

        public int Count => _forms.Count;

        public Form this[int index] => _forms[index];

        public void Add(Form form)
        {
            if (_forms.Contains(form)) return;
            _forms.Add(form);
            form.FormClosed += Form_FormClosed;
        }

        public IEnumerator<Form> GetEnumerator() => _forms.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            var form = (Form)sender;
            form.FormClosed -= Form_FormClosed;
            _forms.Remove(form);
            if (_forms.Count == 0) LastFormClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
