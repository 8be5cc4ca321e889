/*
 * Backs a dialog that lists the text of every title in a workspace and lets the user pick one by
 * index. The list is filled once, from the constructor. TitleSelectedIndex holds the choice, and
 * Apply and Cancel raise RequestCloseWindow with true or false.
 */
using Api;
using Attributepanel.WindowServices;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Attributepanel.ViewModels
{
    class SelectTargetTitleWindowViewModel : ObservableObject, ISelectTargetTitleWindowViewModel, IDialogResultRequest
    {
        public event EventHandler<RequestCloseWindowEventArgs> RequestCloseWindow;
        ObservableCollection<string> _titleList;
        int _titleSelectedIndex;
        ModelCommand _applyCommand;
        ModelCommand _cancelCommand;
        public SelectTargetTitleWindowViewModel(Title3DAdapter.Title3DWorkspace workspace)
        {
            Workspace = workspace;
            LoadTitleList();
            _applyCommand = new ModelCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            _cancelCommand = new ModelCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        public Title3DAdapter.Title3DWorkspace Workspace { get; private set; }

        public ICommand ApplyCommand { get { return _applyCommand; } }

        public ICommand CancelCommand { get { return _cancelCommand; } }

        /// <summary>
        /// Created on first read, so LoadTitleList can add to it during construction.
        /// </summary>
        public ObservableCollection<string> TitleList
        {
            get
            {
                if(_titleList == null)
                _titleList = new ObservableCollection<string>();
                return _titleList;
            }
        }

        /// <summary>
        /// Starts at 0, the first title. Because the list follows workspace order, this index is
        /// also the workspace title index.
        /// </summary>
        public int TitleSelectedIndex
        {
            get { return _titleSelectedIndex; }
            set
            {
                if (_titleSelectedIndex != value)
                {
                    _titleSelectedIndex = value;
                    Notify("TitleSelectedIndex");
                }
            }
        }
        
        /// <summary>
        /// Adds titles in index order from 0 to count - 1, so each list position equals the
        /// workspace index of that title. A null workspace leaves the list empty, and the change
        /// notice is raised in either case.
        /// </summary>
        private void LoadTitleList()
        {
            if (Workspace != null)
            {
                for (uint i = 0, count = Workspace.GetTitleCount(); i < count; i++)
                {
                    TitleList.Add(Workspace.GetTitle(i).GetText());
                }
            }
            Notify("TitleList");
        }

        private bool CanExecuteCancelCommand(object arg)
        {
            return true;
        }

        private void ExecuteCancelCommand(object obj)
        {
            if (RequestCloseWindow != null)
                RequestCloseWindow(this, new RequestCloseWindowEventArgs(false));
        }

        private bool CanExecuteApplyCommand(object arg)
        {
            return true;
        }

        private void ExecuteApplyCommand(object obj)
        {
            if (RequestCloseWindow != null)
                RequestCloseWindow(this, new RequestCloseWindowEventArgs(true));
        }
    }
}
