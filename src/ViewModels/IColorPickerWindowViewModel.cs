/*
 * Bindable state for a color dialog: red, green and blue bytes, an optional selected color, and
 * apply and cancel commands.
 */
using System.Windows.Input;
using System.Windows.Media;

namespace Attributepanel.ViewModels
{
    public interface IColorPickerWindowViewModel
    {
        byte R { get; set; }
        byte G { get; set; }
        byte B { get; set; }
        Color? SelectedColor { get; set; }
        ICommand ApplyCommand { get; }
        ICommand CancelCommand { get; }
    }
}
