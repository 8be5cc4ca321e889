/*
 * Hosts the color picker dialog: the view model closes it through RequestCloseWindow, with the
 * same wiring as SelectTargetTitleWindow, and the window can be moved by dragging a panel.
 */
using System.Windows;
using System.Windows.Input;
using Attributepanel.WindowServices;

namespace SkinPackage.Controls.ColorPicker.Contorl
{

    /// <summary>
    /// ColorPickerWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ColorPickerWindow : Window
    {
        public ColorPickerWindow()
        {
            this.InitializeComponent();

            // OK/Cancel
            this.DataContextChanged += ColorPickerWindowDataContextChanged;
        }

        void ColorPickerWindowDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is IDialogResultRequest)
            {
                (e.NewValue as IDialogResultRequest).RequestCloseWindow +=
                    RequestCloseWindowEvent;
            }
        }
        void RequestCloseWindowEvent(object sender, RequestCloseWindowEventArgs e)
        {
            // Detaching first means a second close request from the same view model no longer
            // reaches this window.
            if (sender is IDialogResultRequest)
            {
                (sender as IDialogResultRequest).RequestCloseWindow -=
                    RequestCloseWindowEvent;
            }
            this.DialogResult = e.DialogResult;
        }


        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove moves the window with the mouse while the left button stays down.
            this.DragMove();
        }
    }
}
