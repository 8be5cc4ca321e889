/*
 * Declares the Win32 calls and struct layout needed to find a window's top-level ancestor and read
 * its screen bounds.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace Attributepanel.Misc
{
    #region Class & Structure Definitions


    internal static class NativeMethods
    {
        #region Native methods

        #region Constants & Enums

        /// <summary>
        /// Passed as gaFlags to GetAncestor, it asks for the root window by walking the parent
        /// chain.
        /// </summary>
        public const uint GA_ROOT = 2;

        #endregion
        #region GetAncestor

        /// <summary>
        /// Sequential layout keeps the four ints in the native RECT order so GetWindowRect can fill
        /// it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("User32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetAncestor(IntPtr hwnd, uint gaFlags);

        #endregion
        #region P/invokes

        #region User32.dll

        // Required for GetWindowRect
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hwnd, out RECT rect);

        #endregion

        #endregion

        #endregion
    }

    #endregion

}
