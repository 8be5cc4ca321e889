/*
 * Shows a single-selection Win32 open-file dialog for an OpenFileDialogWindowViewModel, using its
 * Filter and writing the chosen path back to SelectedFileName. It returns true only when a file
 * was picked. Any other view-model type, or a cancelled dialog, yields false.
 */
using System.Windows;
using System.Windows.Controls;
using Attributepanel.WindowServices;
using Attributepanel.ViewModels;
using Title3DAdapter;

namespace Attributepanel.WindowServices
{
    class OpenFileDialogWindowService : IWindowService
    {
        #region IWindowService 成员

        public bool ShowWindow(WindowServiceEventArgs e)
        {
            if (e.ViewModel is OpenFileDialogWindowViewModel)
            {
                OpenFileDialogWindowViewModel vm = e.ViewModel as OpenFileDialogWindowViewModel;
                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Filter = vm.Filter;
                openFileDialog.Multiselect = false;

                // Only a WPF Window owner is passed to the dialog. A handle owner or a null owner
                // falls through to the ownerless ShowDialog.
                if (e.Owner is System.Windows.Window)
                {
                    var result = openFileDialog.ShowDialog(e.Owner as System.Windows.Window);
                    // ShowDialog returns bool?, so comparing with true treats both false and null
                    // as a cancel.
                    if (result == true)
                    {
                        vm.SelectedFileName = openFileDialog.FileName;
                        return true;
                    }
                }
                else
                {
                    var result = openFileDialog.ShowDialog();
                    if (result == true)
                    {
                        vm.SelectedFileName = openFileDialog.FileName;
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
