using System;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;

namespace WelmeLio.Core.Forms.Dialogs.Search
{
    /// <summary>
    /// Connects a find and replace window to what is searched. The window's buttons run the
    /// commands CmdFindNext, CmdReplace and CmdReplaceAll through the owner's broker with this
    /// instance as argument 0; the owner's targets map them to commands that call OnFindNext,
    /// OnReplace and OnReplaceAll.
    /// </summary>
    public abstract class SearchableInstance : IDisposable
    {
        private readonly CommandBroker _broker;
        private SearchReplace _dialog;
        private string _findWhat = string.Empty;
        private string _replaceWith = string.Empty;

        protected SearchableInstance(Form owner, CommandBroker broker)
        {
            Owner = owner;
            _broker = broker;
        }

        public Form Owner { get; }

        /// <summary>The find and replace window; a closed one is replaced by a new one with the same texts.</summary>
        public SearchReplace SearchReplace
        {
            get
            {
                if (_dialog == null || _dialog.IsDisposed)
                {
                    var dialog = new SearchReplace { FindWhat = _findWhat, ReplaceWith = _replaceWith };
                    dialog.FindNextButton.Click += (s, e) => _broker.Execute(typeof(CmdFindNext), this);
                    dialog.ReplaceButton.Click += (s, e) => _broker.Execute(typeof(CmdReplace), this);
                    dialog.ReplaceAllButton.Click += (s, e) => _broker.Execute(typeof(CmdReplaceAll), this);
                    dialog.FormClosed += (s, e) =>
                    {
                        _findWhat = dialog.FindWhat;
                        _replaceWith = dialog.ReplaceWith;
                        OnDialogClosed();
                    };
                    _dialog = dialog;
                }
                return _dialog;
            }
        }

        /// <summary>Opens the find and replace window over the owner.</summary>
        public void Show()
        {
            var dialog = SearchReplace;
            if (!dialog.Visible)
            {
                OnDialogOpened();
                dialog.Show(Owner);
            }
            dialog.Activate();
        }

        public abstract void OnFindNext();

        public abstract void OnReplace();

        public abstract void OnReplaceAll();

        protected abstract void OnDialogOpened();

        protected abstract void OnDialogClosed();

        public void Dispose()
        {
            Dispose(true);
            _dialog?.Dispose();
            GC.SuppressFinalize(this);
        }

        protected abstract void Dispose(bool bDisposing);
    }
}
