/*
 * Defines the argument objects passed to window services and the shared modal-display helper they
 * use. A service receives a WindowServiceEventArgs carrying a view model and an owner, which may
 * be a WPF Window, a boxed window handle or null. BaseWindowService.ShowWindow turns that owner
 * into a handle for SetWindowStartupCenter, then runs the dialog modally.
 */
using System;
using System.Windows;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// 关闭窗口通讯基类
    /// </summary>
    public class RequestCloseWindowEventArgs : EventArgs
    {
        public RequestCloseWindowEventArgs(bool dialogResult)
        {
            DialogResult = dialogResult;
        }

        public bool DialogResult { get; private set; }
    }

    /// <summary>
    /// 窗口通讯基类
    /// </summary>
    public class WindowServiceEventArgs : EventArgs
    {
        public WindowServiceEventArgs(Object viewModel, Object owner)
        {
            ViewModel = viewModel;
            Owner = owner;
        }

        /// <summary>
        /// 附加的数据对象
        /// </summary>
        public Object ViewModel { get; private set; }

        /// <summary>
        /// 窗体的所有者
        /// </summary>
        public Object Owner { get; private set; }

        /// <summary>
        /// 返回结果
        /// </summary>
        public bool Result { get; set; }
    }

    /// <summary>
    /// 基础窗口服务类
    /// </summary>
    public class BaseWindowService
    {
        /// <summary>
        /// 显示对话框窗口
        /// </summary>
        /// <param name="window"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        protected bool ShowWindow(System.Windows.Window window, Object owner)
        {
            if (owner is System.Windows.Window)
            {
                // A WPF owner is converted to its Win32 handle through the HwndSource behind it.
                System.Windows.Interop.HwndSource hwndSource = PresentationSource.FromVisual(owner as Window) as System.Windows.Interop.HwndSource;

                Attributepanel.Misc.SetWindowStartupCenterExtension.SetWindowStartupCenter(window, hwndSource.Handle);
            }
            else if (owner != null)
            {
                // Any other non-null owner must be a boxed IntPtr, because this cast is an
                // unboxing conversion that throws otherwise. A zero handle skips positioning.
                if ((IntPtr)owner != IntPtr.Zero)
                    Attributepanel.Misc.SetWindowStartupCenterExtension.SetWindowStartupCenter(window, (IntPtr)owner);
            }

            bool? result = window.ShowDialog();

            // A null DialogResult counts as false.
            return result == true;
        }
    }
}
