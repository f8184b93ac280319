/*
 * Runs find and replace for a search dialog over the cells of a grid, which the Target container
 * supplies along with its selection, current cell and data source. Opening the dialog chooses the
 * scope and resets the find count. OnFindNext walks the scope forwards or backwards from the last
 * match, or else from the current cell, testing each cell's formatted text with the dialog's
 * regex, and remembers the match in _cellFind. The replace methods rewrite formatted text in
 * place. Target must be set before the dialog opens or closes, or those handlers throw.
 */
using System.Windows.Forms;

using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;

using WelmeLio.Core.Text.Common;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.Dialogs.Search;

using System.Text.RegularExpressions;

namespace WelmeLio.Editor.WinGUI.Forms
{
    public class GridSearchInstance : SearchableInstance
    {
        public GridSearchInstance(Form frmOwner, CommandBroker commandBroker)
            : base(frmOwner, commandBroker)
        {
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Only a disposing call resets the search state back to its unopened values.
                _nFindCount = -1;
                _cellFind = Cell.Empty;
                _cellSelectionContainer = null;
            }
        }

        ~GridSearchInstance()
        {
            // Passes false, so finalization leaves the fields untouched.
            Dispose(false);
        }

        public ICellSelectionContainer Target
        {
            get
            {
                return _cellSelectionContainer;
            }

            set
            {
                _cellSelectionContainer = value;
            }
        }

        protected override void OnDialogOpened()
        {
            if (_cellSelectionContainer == null)
                throw new System.NullReferenceException("No target has been set.");

            // More than one selected cell limits the search to the selection; for example, 5
            // selected cells give InSelection, and 1 gives EntireReport.
            SearchReplace.SearchScope = _cellSelectionContainer.Selection.CellCount > 1 ?
                SearchReplace.Scope.InSelection : SearchReplace.Scope.EntireReport;

            // A count of zero lets the first search of this dialog session accept a match on its
            // starting cell.
            _nFindCount = 0;
        }

        protected override void OnDialogClosed()
        {
            if (_cellSelectionContainer == null)
                throw new System.NullReferenceException("No target has been set.");
        }

        public override void OnFindNext()
        {
            Regex _rgxTest = SearchReplace.GetSearchRegex();
            string _strTest;

            bool _bFound = false;
            int _nIteration = 0;
            Cell _cellPos;
            ICellIterator _iterMatch;

            if (SearchReplace.SearchScope == SearchReplace.Scope.InSelection)
                _iterMatch = _cellSelectionContainer.Selection.CreateIterator();
            else
                _iterMatch = new CellIterator(_cellSelectionContainer.DataSource);

            // Searching resumes at the previous match; _cellFind is not cleared when the dialog
            // reopens, so only the count resets.
            if (_cellFind != Cell.Empty)
                _cellPos = new Cell(_cellFind);
            else
                _cellPos = new Cell(_cellSelectionContainer.CurrentCell);

            _iterMatch.Position = _cellPos;

            // Only a non-empty range searched toward the end goes forwards; every other case,
            // including an empty range, takes the backward loop.
            if (_iterMatch.Bounds.Size > 0 && SearchReplace.SearchDirection == TextSearch.Direction.End)
            {
                //Search forwards through the content
                while (_iterMatch.IsValid() && !_bFound)
                {
                    _strTest = _iterMatch.FormatedValue;

                    if (_rgxTest.IsMatch(_strTest))
                    {
                        //We only want it to match when the position is greater than the
                        //start position the first time around
                        if ((_nIteration == 0 && _nFindCount == 0) || _nIteration > 0)
                        {
                            _bFound = true;
                            _cellPos = Cell.FromICell(_iterMatch.Position);
                        }

                        // The count grows for every matching cell, including a skipped starting
                        // cell, so it stays above zero after the first hit.
                        _nFindCount++;
                    }

                    _nIteration++;
                    _iterMatch.MoveNext();
                }
            }
            else
            {
                //Otherwise search backwards through the content
                while (_iterMatch.IsValid() && !_bFound)
                {
                    _strTest = _iterMatch.FormatedValue;

                    if (_rgxTest.IsMatch(_strTest))
                    {
                        //We only want it to match when the position is greater than the
                        //start position the first time around
                        if ((_nIteration == 0 && _nFindCount == 0) || _nIteration > 0)
                        {
                            _bFound = true;
                            _cellPos = Cell.FromICell(_iterMatch.Position);
                        }

                        _nFindCount++;
                    }

                    _nIteration++;
                    _iterMatch.MovePrevious();
                }
            }

            if (_bFound)
            {
                _cellFind = _cellPos;

                // Selecting the match moves the container's current cell there.
                _cellSelectionContainer.SelectCell(_cellFind);
            }
            else
            {
                MessageBox.Show(Owner, "The text " + '\'' + SearchReplace.FindWhat + '\'' + " was not found.",
                    Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // After the not-found message the search dialog is brought back to the front.
                SearchReplace.Activate();
            }
        }

        /// <summary>
        /// Replaces every regex match inside the current cell's formatted text and writes the
        /// result back with SetTextValue, whether or not that text matched.
        /// </summary>
        public override void OnReplace()
        {
            Regex _rgxTest = SearchReplace.GetSearchRegex();
            string _strTest = _cellSelectionContainer.DataSource.GetFormatedValue(_cellSelectionContainer.CurrentCell);

            _cellSelectionContainer.DataSource.SetTextValue(_cellSelectionContainer.CurrentCell,
                _rgxTest.Replace(_strTest, SearchReplace.ReplaceWith));
        }

        /// <summary>
        /// Always starts from the first cell of the scope, not from the current cell or the last
        /// find, and counts changed cells, not individual matches: a cell with three matches adds
        /// one.
        /// </summary>
        public override void OnReplaceAll()
        {
            Regex _rgxTest = SearchReplace.GetSearchRegex();
            string _strTest;
            int _nMatches = 0;

            ICellIterator _iterOpStart;

            if (SearchReplace.SearchScope == SearchReplace.Scope.InSelection)
                _iterOpStart = _cellSelectionContainer.Selection.CreateIterator();
            else
                _iterOpStart = new CellIterator(_cellSelectionContainer.DataSource);

            _iterOpStart.MoveFirst();

            while (_iterOpStart.IsValid())
            {
                _strTest = _iterOpStart.FormatedValue;

                if (_rgxTest.IsMatch(_strTest))
                {
                    _iterOpStart.FormatedValue = _rgxTest.Replace(_strTest, SearchReplace.ReplaceWith);
                    _nMatches++;
                }

                _iterOpStart.MoveNext();
            }

            // No message is shown when nothing was replaced.
            if (_nMatches > 0)
            {
                MessageBox.Show(Owner, _nMatches.ToString() + " counts" + " of " + '\'' + SearchReplace.FindWhat + '\'' +
                    " replaced with " + '\'' + SearchReplace.ReplaceWith + '\'' + '.',
                    Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                SearchReplace.Activate();
            }
        }

        #region non public members
        ICellSelectionContainer _cellSelectionContainer;

        /// <summary>
        /// -1 before the dialog first opens and after disposal; 0 once the dialog opens.
        /// </summary>
        int _nFindCount = -1;
        Cell _cellFind = Cell.Empty;
        #endregion
    }
}
