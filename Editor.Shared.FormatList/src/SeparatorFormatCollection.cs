/*
 * Keeps an ordered list of SeparatorFormat objects and raises SeparatorFormatChange for adds,
 * inserts, moves, removals and item property changes. Each mutation sets the item's Parent to this
 * collection, or to null when it leaves. It then renumbers Ordinal from the first affected index,
 * keeping Ordinal equal to the list index. Item setters rely on that when they pass their ordinal
 * to FireChanged and CheckDefault. Every raised event also bumps ChangeCount. Lookups by name are
 * case-insensitive and take the first match, since names need not be unique.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Editor.Shared.FormatList.Helper;

namespace Editor.Shared.FormatList
{
    public delegate void SeparatorFormatChangeEventHandler(SeparatorFormatCollection sender, 
        SeparatorFormatChangeEventArgs e);

    /// <summary>
    /// Removing is raised while the item is still at the given index and Removed follows with the
    /// same index; Reset means the whole list was cleared or replaced and carries -1.
    /// </summary>
    public enum SeparatorFormatChangeType
    {
        Added,
        Removing,
        Removed,
        Changed,
        Reset
    }

    public class SeparatorFormatCollection : IEnumerable<SeparatorFormat>
    {
        #region Properties and Fields

        private readonly List<SeparatorFormat> _lstSeparatorFormats = new List<SeparatorFormat>();
        
        /// <summary>
        /// Incremented once per raised event, even with no subscribers; the public setter lets
        /// callers reset it.
        /// </summary>
        private int _intChangeCount = 0;

        private event SeparatorFormatChangeEventHandler _evtSeparatorFormatChange;

        public int Count
        {
            get { return _lstSeparatorFormats.Count; }
        }

        public SeparatorFormat this[int index]
        {
            get { return _lstSeparatorFormats[index]; }
        }

        /// <summary>
        /// Returns the first case-insensitive name match, or null when none matches.
        /// </summary>
        public SeparatorFormat this[string strName]
        {
            get
            {
                int nIndex = _FindByName(strName);

                return (nIndex != -1 ? _lstSeparatorFormats[nIndex] : null);
            }
        }

        public int ChangeCount
        {
            get { return _intChangeCount; }
            set { _intChangeCount = value; }
        }

        #endregion

        #region Methods

        public SeparatorFormatCollection()
        {
        }

        /// <summary>
        /// Items are copied with their IDs, names, settings and ordinals and attached to the new
        /// collection; no events are raised.
        /// </summary>
        internal SeparatorFormatCollection(SeparatorFormatCollection sfcCopy)
        {
            foreach (SeparatorFormat sfFormat in sfcCopy)
            {
                SeparatorFormat sfSeparatorFormat = new SeparatorFormat(sfFormat) {Parent = this};
                _lstSeparatorFormats.Add(sfSeparatorFormat);
            }
        }

        /// <summary>
        /// Used by foreach on the collection type itself; LINQ and the helper methods go through
        /// the generic interface below. Both return the list's enumerator, so changing the
        /// collection during enumeration throws.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _lstSeparatorFormats.GetEnumerator();
        }

        IEnumerator<SeparatorFormat> IEnumerable<SeparatorFormat>.GetEnumerator()
        {
            return _lstSeparatorFormats.GetEnumerator();
        }

        public bool Add(SeparatorFormat separatorFormat)
        {
            // List.Contains uses Equals, which SeparatorFormat does not override, so only the same
            // instance counts as present; in that case nothing is raised and false is returned.
            if (!_lstSeparatorFormats.Contains(separatorFormat))
            {
                _Add(separatorFormat);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Names are not checked for duplicates here. The constructor throws on an empty name
        /// before anything is added.
        /// </summary>
        public SeparatorFormat Add(string strName)
        {
            SeparatorFormat sfFormat = new SeparatorFormat(strName);
            _Add(sfFormat);
            return sfFormat;
        }

        public SeparatorFormat Add(string strName, SeparatorFormat sfSource)
        {
            SeparatorFormat sfFormat = new SeparatorFormat(strName, sfSource);
            _Add(sfFormat);
            return sfFormat;
        }

        /// <summary>
        /// Copies keep the source IDs, and ordinals are assigned from the old end of the list. A
        /// single Reset event is raised instead of one Added per item.
        /// </summary>
        public void Add(SeparatorFormatCollection ccSource)
        {
            int nPos = _lstSeparatorFormats.Count;
            foreach (SeparatorFormat sfFormat in ccSource)
            {
                SeparatorFormat sfNew = new SeparatorFormat(sfFormat) { Parent = this };
                _lstSeparatorFormats.Add(sfNew);
            }
            _UpdateOrdinals(nPos);
            OnSeparatorFormatChange(SeparatorFormatChangeType.Reset, -1);
        }

        /// <summary>
        /// Tries the name as given, then appends " 2", " 3" and so on until unused: with "Tab
        /// Separated" present, AddNextName("Tab Separated") gives "Tab Separated 2".
        /// </summary>
        public SeparatorFormat AddNextName(string strName)
        {
            SeparatorFormat sfNew = new SeparatorFormat(_FindNextName(strName, true));
            _Add(sfNew);
            return sfNew;
        }

        public SeparatorFormat AddNextName(string strName, SeparatorFormat sfSource)
        {
            SeparatorFormat sfCopy = new SeparatorFormat(_FindNextName(strName, true), sfSource);
            _Add(sfCopy);
            return sfCopy;
        }

        /// <summary>
        /// index may run from 0 to Count; outside that range List.Insert throws
        /// ArgumentOutOfRangeException before any event fires.
        /// </summary>
        public SeparatorFormat Insert(int index, string strName)
        {
            SeparatorFormat sfNew = new SeparatorFormat(strName);
            _Insert(index, sfNew);
            return sfNew;
        }

        public SeparatorFormat Insert(int index, string strName, SeparatorFormat sfSource)
        {
            SeparatorFormat sfCopy = new SeparatorFormat(strName, sfSource);
            _Insert(index, sfCopy);
            return sfCopy;
        }

        public SeparatorFormat InsertNextName(int index, string strName)
        {
            SeparatorFormat sfNew = new SeparatorFormat(_FindNextName(strName, true));
            _Insert(index, sfNew);
            return sfNew;
        }

        public SeparatorFormat InsertNextName(int index, string strName, SeparatorFormat sfSource)
        {
            SeparatorFormat sfCopy = new SeparatorFormat(_FindNextName(strName, true), sfSource);
            _Insert(index, sfCopy);
            return sfCopy;
        }

        /// <summary>
        /// The order matters: Removing fires while the item is still in place, Parent is cleared
        /// after the removal, which resets its Ordinal to -1, and later items are renumbered before
        /// Removed fires.
        /// </summary>
        public void Remove(SeparatorFormat value)
        {
            int nIndex = _lstSeparatorFormats.IndexOf(value);
            if (nIndex != -1)
            {
                SeparatorFormat sfRemove = _lstSeparatorFormats[nIndex];
                OnSeparatorFormatChange(SeparatorFormatChangeType.Removing, nIndex);
                _lstSeparatorFormats.RemoveAt(nIndex);
                sfRemove.Parent = null;
                _UpdateOrdinals(nIndex);
                OnSeparatorFormatChange(SeparatorFormatChangeType.Removed, nIndex);
            }
        }

        public void Remove(string strName)
        {
            int nIndex = _FindByName(strName);
            if (nIndex != -1)
            {
                SeparatorFormat sfRemove = _lstSeparatorFormats[nIndex];
                OnSeparatorFormatChange(SeparatorFormatChangeType.Removing, nIndex);
                _lstSeparatorFormats.RemoveAt(nIndex);
                sfRemove.Parent = null;
                _UpdateOrdinals(nIndex);
                OnSeparatorFormatChange(SeparatorFormatChangeType.Removed, nIndex);
            }
        }

        /// <summary>
        /// Items not in the collection are ignored. Passing this collection itself would change the
        /// list while it is enumerated, and the enumerator throws; RemoveInvalid copies into a
        /// separate list for this reason.
        /// </summary>
        public void Remove(IEnumerable<SeparatorFormat> values)
        {
            foreach (SeparatorFormat rcItem in values)
            {
                Remove(rcItem);
            }
        }

        public void RemoveAt(int index)
        {
            // An out-of-range index throws here, before any event fires.
            SeparatorFormat sfRemove = _lstSeparatorFormats[index];
            OnSeparatorFormatChange(SeparatorFormatChangeType.Removing, index);
            _lstSeparatorFormats.RemoveAt(index);
            sfRemove.Parent = null;
            _UpdateOrdinals(index);
            OnSeparatorFormatChange(SeparatorFormatChangeType.Removed, index);
        }

        public void Clear()
        {
            // Every item is detached, so its Ordinal becomes -1. One Reset event replaces per-item
            // Removed events, and an empty collection raises nothing.
            if (_lstSeparatorFormats.Count > 0)
            {
                foreach (SeparatorFormat sfFormat in _lstSeparatorFormats)
                {
                    sfFormat.Parent = null;
                }
                _lstSeparatorFormats.Clear();
                OnSeparatorFormatChange(SeparatorFormatChangeType.Reset, -1);
            }
        }

        public int IndexOf(SeparatorFormat value)
        {
            return _lstSeparatorFormats.IndexOf(value);
        }

        public int IndexOf(string strName)
        {
            for (int i = 0; i < _lstSeparatorFormats.Count; i++)
            {
                if (String.Compare(_lstSeparatorFormats[i].Name, strName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(string strName)
        {
            return IndexOf(strName) != -1;
        }

        public bool Contains(SeparatorFormat value)
        {
            return _lstSeparatorFormats.Contains(value);
        }

        public SeparatorFormatCollection Clone()
        {
            return new SeparatorFormatCollection(this);
        }

        public IEnumerable<SeparatorFormat> ValidSeparatorFormats()
        {
            // Deferred: validity is checked as the result is enumerated, not when this is called.
            return _lstSeparatorFormats.Where(item => item.IsValid());
        }

        public void RemoveInvalid()
        {
            // The invalid items are collected into a new list first, because Remove edits
            // _lstSeparatorFormats and must not run while that list is enumerated.
            List<SeparatorFormat> rem = new List<SeparatorFormat>(_lstSeparatorFormats.Where((item => !item.IsValid())));
            Remove(rem);
        }

        public event SeparatorFormatChangeEventHandler SeparatorFormatChange
        {
            add { _evtSeparatorFormatChange += value; }
            remove { _evtSeparatorFormatChange -= value; }
        }

        /// <summary>
        /// Handlers run synchronously, before the mutating method returns.
        /// </summary>
        protected internal virtual void OnSeparatorFormatChange(SeparatorFormatChangeType lctChange, int intIndex)
        {
            _intChangeCount++;
            if (_evtSeparatorFormatChange != null)
            {
                _evtSeparatorFormatChange(this, new SeparatorFormatChangeEventArgs(lctChange, intIndex));
            }
        }

        /// <summary>
        /// Replaces the contents with copies of rcSource's items, keeping the same IDs, renumbers
        /// everything from 0 and raises a single Reset; no Removing or Removed events fire for the
        /// old items.
        /// </summary>
        public void SetFrom(SeparatorFormatCollection rcSource)
        {
            _lstSeparatorFormats.Clear();
            for (int i = 0; i < rcSource._lstSeparatorFormats.Count; i++)
            {
                SeparatorFormat rcCopy = new SeparatorFormat(rcSource._lstSeparatorFormats[i]) { Parent = this };
                _lstSeparatorFormats.Add(rcCopy);
            }
            _UpdateOrdinals(0);
            OnSeparatorFormatChange(SeparatorFormatChangeType.Reset, -1);
        }

        internal void FireChanged(int intSeparatorFormat)
        {
            OnSeparatorFormatChange(SeparatorFormatChangeType.Changed, intSeparatorFormat);
        }

        /// <summary>
        /// Clears ClipboardDefault on every item whose list index differs from intSeparatorFormat,
        /// which the caller passes as its own Ordinal. Each cleared item that was set fires its own
        /// Changed event.
        /// </summary>
        internal void CheckDefault(int intSeparatorFormat)
        {
            for (int i = 0; i < _lstSeparatorFormats.Count; i++)
            {
                if (i != intSeparatorFormat)
                {
                    _lstSeparatorFormats[i].ClipboardDefault = false;
                }
            }
        }

        /// <summary>
        /// The item is taken out and reinserted, so nNewPos is its index in the final list: moving
        /// A from 0 to 2 in A,B,C,D gives B,C,A,D. Events come in the order Removing, Removed,
        /// Added, and Parent stays set throughout. Renumbering starts at the lower of the two
        /// positions, which covers every shifted item.
        /// </summary>
        internal bool MoveTo(SeparatorFormat cvMove, int nNewPos)
        {
            int nCurrent = _lstSeparatorFormats.IndexOf(cvMove);

            if (nCurrent != -1 && nNewPos >= 0 && nNewPos < _lstSeparatorFormats.Count)
            {
                OnSeparatorFormatChange(SeparatorFormatChangeType.Removing, nCurrent);
                _lstSeparatorFormats.RemoveAt(nCurrent);
                OnSeparatorFormatChange(SeparatorFormatChangeType.Removed, nCurrent);
                _lstSeparatorFormats.Insert(nNewPos, cvMove);
                _UpdateOrdinals(Math.Min(nCurrent, nNewPos));
                OnSeparatorFormatChange(SeparatorFormatChangeType.Added, nNewPos);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Works like MoveTo with a relative target: index 3 with nAmount -2 ends at index 1. A
        /// target outside the list returns false and raises nothing.
        /// </summary>
        internal bool MoveItem(SeparatorFormat cvMove, int nAmount)
        {
            int nCurrent = _lstSeparatorFormats.IndexOf(cvMove);

            if (nCurrent != -1)
            {
                int nNewPos = nCurrent + nAmount;
                if (nNewPos >= 0 && nNewPos < _lstSeparatorFormats.Count)
                {
                    OnSeparatorFormatChange(SeparatorFormatChangeType.Removing, nCurrent);
                    _lstSeparatorFormats.RemoveAt(nCurrent);
                    OnSeparatorFormatChange(SeparatorFormatChangeType.Removed, nCurrent);
                    _lstSeparatorFormats.Insert(nNewPos, cvMove);
                    _UpdateOrdinals(Math.Min(nCurrent, nNewPos));
                    OnSeparatorFormatChange(SeparatorFormatChangeType.Added, nNewPos);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// With bTryOrigional the plain name is tried first and numbering starts at 2; otherwise
        /// the first candidate is "name 1". The name is cleaned first, and Contains compares
        /// case-insensitively.
        /// </summary>
        private string _FindNextName(string strName, bool bTryOrigional)
        {
            strName = SeperatorFormatHelper.CleanName(strName);

            string strReturn;
            int nCounter;
            if (bTryOrigional)
            {
                nCounter = 2;
                strReturn = strName;
            }
            else
            {
                nCounter = 1;
                strReturn = String.Format("{0} {1}", strName, nCounter++);
            }
            while (Contains(strReturn))
            {
                strReturn = String.Format("{0} {1}",strName, nCounter++);
            }

            return strReturn;
        }

        /// <summary>
        /// Returns the new index. The item's Ordinal is set before Added fires, so handlers see the
        /// correct position.
        /// </summary>
        private int _Add(SeparatorFormat value)
        {
            int nPos = _lstSeparatorFormats.Count;
            value.Parent = this;
            _lstSeparatorFormats.Add(value);
            _UpdateOrdinals(nPos);
            OnSeparatorFormatChange(SeparatorFormatChangeType.Added, nPos);
            return nPos;
        }

        private void _Insert(int index, SeparatorFormat value)
        {
            value.Parent = this;
            _lstSeparatorFormats.Insert(index, value);
            _UpdateOrdinals(index);
            OnSeparatorFormatChange(SeparatorFormatChangeType.Added, index);
        }

        /// <summary>
        /// Sets each Ordinal to its list index from intStart to the end; items before intStart do
        /// not move in any caller, so they are left as they are.
        /// </summary>
        private void _UpdateOrdinals(int intStart)
        {
            for(int i = intStart; i < _lstSeparatorFormats.Count; i++)
            {
                _lstSeparatorFormats[i].Ordinal = i;
            }
        }

        /// <summary>
        /// Same case-insensitive first-match search as IndexOf(string).
        /// </summary>
        private int _FindByName(string strName)
        {
            for (int i = 0; i < _lstSeparatorFormats.Count; i++)
            {
                if (String.Compare(strName, this[i].Name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion
    }
}
