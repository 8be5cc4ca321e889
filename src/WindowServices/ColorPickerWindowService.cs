/*
 * Opens a ColorPickerWindow as a modal dialog, with the caller's view model as its DataContext,
 * and reports whether it closed with a true result.
 */
using System.Windows;
using Attributepanel.WindowServices;
using SkinPackage.Controls.ColorPicker.Contorl;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// 色选择窗口服务
    /// </summary>
    class ColorPickerWindowService : BaseWindowService, IWindowService
    {
        #region IWindowService 成员

        public bool ShowWindow(WindowServiceEventArgs e)
        {
            var window = new ColorPickerWindow { DataContext = e.ViewModel };

            // The base class positions the window against the owner and runs it modally.
            return ShowWindow(window, e.Owner);
        }

        #endregion
    }
}
