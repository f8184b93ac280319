/*
 * Immutable event data for SeparatorFormatCollection changes: which kind of change happened and
 * the list index it concerns, with -1 when no single index applies, as for Reset.
 */
using System;

namespace Editor.Shared.FormatList
{
    public class SeparatorFormatChangeEventArgs
    {
        #region Properties and Fields

        private readonly SeparatorFormatChangeType _ctChange;
        private readonly int _nIndex;

        #endregion

        #region Methods

        public SeparatorFormatChangeEventArgs(SeparatorFormatChangeType ctChange)
            : this(ctChange, -1)
        {
        }

        public SeparatorFormatChangeEventArgs(SeparatorFormatChangeType ctChange, int nIndex)
        {
            _ctChange = ctChange;
            _nIndex = nIndex;
        }

        public SeparatorFormatChangeType Change
        {
            get { return _ctChange; }
        }

        public int Index
        {
            get { return _nIndex; }
        }

        #endregion
    }
}
