/*
 * Win32 constants and a callback type for user32 window, menu and list view calls, followed by
 * P/Invoke declarations of those user32 functions.
 */
using System;

namespace Win32Ex
{
    public static class DuplicateOptions
    {
        public const int DUPLICATE_CLOSE_SOURCE = 0x00000001;
        public const int DUPLICATE_SAME_ACCESS = 0x00000002;
    }
    
    public static class ListViewMessage
    {
        public const int First = 0x1000;
        /// <summary>
        /// Offsets from the list view message base: 0x1000 + 54 = 0x1036 sets and 0x1037 reads the
        /// extended style.
        /// </summary>
        public const int SetExtendedStyle = First + 54;
        public const int GetExtendedStyle = First + 55;
    }
    
    public static class ShowWindowStyle
    {
        public const Int32 SW_HIDE = 0;
        public const Int32 SW_SHOWNORMAL = 1;
    }
    
    /// <summary>
    /// Returning true continues the window enumeration; false stops it.
    /// </summary>
    public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
}

namespace Win32Ex
{
    using System.Runtime.InteropServices;

    public static class WindowAPI
    {
        /// <summary>
        /// Index for the extended style when passed to GetWindowLong or SetWindowLong.
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        public const uint SWP_NOSIZE = 0x0001;
        public const uint SWP_NOMOVE = 0x0002;
        /// <summary>
        /// The SWP flags are OR-ed together; calling SetWindowPos with NOSIZE, NOMOVE and
        /// FRAMECHANGED after SetWindowLong makes a style change take effect without moving or
        /// resizing the window.
        /// </summary>
        public const uint SWP_FRAMECHANGED = 0x0020;

        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        public static extern IntPtr CreatePopupMenu();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags, int wIDNewItem, string lpNewItem);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
