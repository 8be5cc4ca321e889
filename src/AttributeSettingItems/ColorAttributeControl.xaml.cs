/*
 * Connects the color settings panel to its view model's color dialog requests and marks slider
 * drags on the document. On each DataContext change the handler moves from the old view model's
 * ColorPickerWindowServiceEvent to the new one. A raised request opens a ColorPickerWindowService
 * window and writes its outcome to e.Result for the raiser to read back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Attributepanel.ViewModels;
using Attributepanel.WindowServices;

namespace Attributepanel.AttributeSettingItems
{
    /// <summary>
    /// ColorAttributeControl.xaml 的交互逻辑
    /// </summary>
    public partial class ColorAttributeControl : UserControl
    {
        public ColorAttributeControl()
        {
            this.InitializeComponent();
            this.DataContextChanged += ColorAttributeControlDataContextChanged;
        }


        void ColorAttributeControlDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Unhooking the old context keeps a replaced view model from still opening dialogs
            // through this control.
            if (e.OldValue is IColorPickerWindowService)
            {
                (e.OldValue as IColorPickerWindowService).ColorPickerWindowServiceEvent -=
                    ColorAttributeControlColorPickerWindowServiceEvent;
            }

            if (e.NewValue is IColorPickerWindowService)
            {
                (e.NewValue as IColorPickerWindowService).ColorPickerWindowServiceEvent +=
                    ColorAttributeControlColorPickerWindowServiceEvent;
            }
        }

        void ColorAttributeControlColorPickerWindowServiceEvent(object sender, WindowServiceEventArgs e)
        {
            if (sender is IColorPickerWindowService)
            {
                var colorPickerWindowService = new ColorPickerWindowService();
                e.Result = colorPickerWindowService.ShowWindow(e);
            }
        }

        private void Slider_DragStarted(object sender, DragStartedEventArgs e)
        {
            // Runs once when a slider drag begins, before the drag's value changes, and does
            // nothing for any other DataContext type.
            TitleColorAttributeViewModel viewModel = DataContext as TitleColorAttributeViewModel;
            if (viewModel != null)
            {
                viewModel.Document.PrepareDoAction();
            }
        }
    }
}
