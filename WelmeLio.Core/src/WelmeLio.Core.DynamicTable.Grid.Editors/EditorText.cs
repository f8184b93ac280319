using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.Editors
{
    /// <summary>
    /// The text editor: a text box that edits a cell value as text, over a grid cell or in a panel.
    /// </summary>
    public class EditorText : TextBox, ICellEditor
    {
        private bool _formMode = true;
        private int _minimumHeightLines = 1;
        private int _lastSelectionLength;
        // The line break the loaded value used; the text box itself works with CR LF.
        private string _lineBreak = Environment.NewLine;
        // A null value loaded (an empty cell, or cells of differing values) comes back null while
        // the text stays empty, so an untouched editor reads as unchanged.
        private bool _loadedNull;

        public EditorText()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>The text, with the line breaks of the value that was loaded.</summary>
        public object CellValue
        {
            get => _loadedNull && TextLength == 0 ? null : Text.Replace("\r\n", "\n").Replace("\n", _lineBreak);
            set
            {
                _loadedNull = value == null || value is DBNull;
                var text = value?.ToString() ?? string.Empty;
                _lineBreak = text.Contains("\r\n") ? "\r\n" : text.Contains("\n") ? "\n" : Environment.NewLine;
                if (text.Contains("\n"))
                {
                    text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
                    if (!Multiline)
                        SetMultiline(true);
                }
                // Raises ValueChanged too: the panels show the loaded text's length from it.
                Text = text;
                CheckSelectionLength();
            }
        }

        /// <summary>True (the default) in a form or panel; false over a grid cell, where the grid takes Enter, Tab and Escape.</summary>
        public bool FormMode
        {
            set
            {
                _formMode = value;
                AcceptsReturn = value && Multiline;
            }
        }

        /// <summary>The number of text lines the editor is sized to show at least.</summary>
        public int MinimumHeightLines
        {
            get => _minimumHeightLines;
            set
            {
                _minimumHeightLines = Math.Max(1, value);
                if (_minimumHeightLines > 1 && !Multiline)
                    SetMultiline(true);
            }
        }

        /// <summary>Switches between a one-line box and a wrapping box with a scroll bar.</summary>
        public void SetMultiline(bool multiline)
        {
            Multiline = multiline;
            WordWrap = multiline;
            AcceptsReturn = multiline && _formMode;
            ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None;
        }

        public void Initialise(Control owner, Font font, Column column)
        {
            if (font != null)
                Font = font;
        }

        public void PrepareForEdit(bool selectAll)
        {
            Focus();
            if (selectAll)
                SelectAll();
            else
                Select(TextLength, 0);
            CheckSelectionLength();
        }

        public event EventHandler ValueChanged;

        /// <summary>Raised when the length of the selected text changes.</summary>
        public event EventHandler SelectionLengthChanged;

        /// <summary>
        /// Over a grid, Enter, Tab and Escape reach KeyDown so the grid can commit or cancel the edit
        /// instead of the form pressing its buttons or moving the focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (!_formMode)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.Tab:
                    case Keys.Escape:
                        return true;
                }
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Keys typed here are for the text, so no menu shortcut takes them (as the main window lets
        /// them through when a text box has the focus; Mono asks the menus already from each
        /// container the editor sits in).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) => false;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
            CheckSelectionLength();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            CheckSelectionLength();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            CheckSelectionLength();
        }

        private void CheckSelectionLength()
        {
            if (SelectionLength != _lastSelectionLength)
            {
                _lastSelectionLength = SelectionLength;
                SelectionLengthChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
