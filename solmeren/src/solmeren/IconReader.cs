using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace solmeren
{
    /// <summary>
    /// Reads the shell icon of a file through SHGetFileInfo.
    /// </summary>
    public class IconReader
    {
        /// <summary>
        /// Large is 32x32, Small is 16x16; the values are the SHGFI flag that picks the size.
        /// </summary>
        public enum IconSize
        {
            Large = 0,
            Small = 1
        }

        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LINKOVERLAY = 0x8000;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("User32.dll")]
        private static extern int DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Returns the icon the shell shows for a file of this name (the file need not exist), with the
        /// shortcut arrow when linkOverlay is true. The caller disposes the icon.
        /// </summary>
        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            SHFILEINFO shfi = new SHFILEINFO();
            uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (uint)size;
            if (linkOverlay)
                flags |= SHGFI_LINKOVERLAY;

            SHGetFileInfo(name, FILE_ATTRIBUTE_NORMAL, ref shfi, (uint)Marshal.SizeOf(shfi), flags);

            // The clone owns its own copy of the image, so the shell's handle can be freed at once.
            Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
            DestroyIcon(shfi.hIcon);
            return icon;
        }
    }
}
