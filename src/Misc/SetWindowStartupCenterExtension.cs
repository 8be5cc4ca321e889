/*
 * Centers a WPF dialog over the top-level window that contains a native handle, and makes that
 * top-level window the dialog's Win32 owner. Manual startup location lets the computed Left and
 * Top take effect; if the rectangle can't be read, only the owner is set.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Attributepanel.Misc
{
    /// <summary>
    /// 以宿主顶层窗口为所有者并居中显示对话框
    /// </summary>
    public static class SetWindowStartupCenterExtension
    {
        public static void SetWindowStartupCenter(this Window window, IntPtr owner)
        {
            IntPtr root = NativeMethods.GetAncestor(owner, NativeMethods.GA_ROOT);
            new WindowInteropHelper(window).Owner = root;

            NativeMethods.RECT rect;
            if (NativeMethods.GetWindowRect(root, out rect))
            {
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                // Example: a root from left 100 to right 1100 and a 400-wide dialog give Left =
                // 100 + (1000 - 400) / 2 = 400.
                window.Left = rect.left + (rect.right - rect.left - window.Width) / 2;
                window.Top = rect.top + (rect.bottom - rect.top - window.Height) / 2;
            }
        }
    }
}
