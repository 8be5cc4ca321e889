/*
 * Closes the target-title dialog when its view model asks to. A DataContext implementing
 * IDialogResultRequest gets a RequestCloseWindow handler; that handler detaches itself and copies
 * the requested result into DialogResult.
 */
using System.Windows;
using Attributepanel.WindowServices;

namespace Attributepanel.Misc
{
    /// <summary>
    /// SelectTargetTitleWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SelectTargetTitleWindow : Window
    {
        public SelectTargetTitleWindow()
        {
            InitializeComponent();

            // OK/Cancel
            DataContextChanged += SelectTargetTitleWindowDataContextChanged;
        }

        void SelectTargetTitleWindowDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is IDialogResultRequest)
            {
                (e.NewValue as IDialogResultRequest).RequestCloseWindow +=
                    RequestCloseWindowEvent;
            }
        }
        void RequestCloseWindowEvent(object sender, RequestCloseWindowEventArgs e)
        {
            if (sender is IDialogResultRequest)
            {
                (sender as IDialogResultRequest).RequestCloseWindow -=
                    RequestCloseWindowEvent;
            }
            // In WPF, setting DialogResult on a window opened with ShowDialog closes it and makes
            // ShowDialog return this value.
            DialogResult = e.DialogResult;
        }
    }
}
