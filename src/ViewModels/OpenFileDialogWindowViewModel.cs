/*
 * Holds a file filter fixed at construction and the file name chosen in the dialog.
 */
using Api;

namespace Attributepanel.ViewModels
{
    class OpenFileDialogWindowViewModel : ObservableObject
    {
        public OpenFileDialogWindowViewModel(string filter)
        {
            this.Filter = filter;
        }

        public string Filter { get; private set; }

        public string SelectedFileName { get; set; }
    }
}
