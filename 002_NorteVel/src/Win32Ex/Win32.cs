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
        public const int SetExtendedStyle = First + 54;
        public const int GetExtendedStyle = First + 55;
    }
    
    public static class ShowWindowStyle
    {
        public const Int32 SW_HIDE = 0;
        public const Int32 SW_SHOWNORMAL = 1;
    }
    
    public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
}
