using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace solmeren
{
    /// <summary>
    /// A disk of this computer as the explorer tree shows it. Type, Name and Serial are what the
    /// Drives table keeps to find the same disk again, whatever letter it has next time.
    /// </summary>
    public class LogicalDrives
    {
        private string letter;
        private string driveType;
        private string name;
        private string serial;
        private long freeSpace;

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer, int nVolumeNameSize,
            out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags,
            StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);

        public LogicalDrives(DriveInfo di)
        {
            letter = di.Name;
            // System.IO.DriveType names Removable, Fixed, Network and CDRom are also ExplorerTree.IconSet
            // names; a network drive that is not connected gets the NoNetwork icon, anything else is shown
            // as a fixed disk.
            switch (di.DriveType)
            {
                case System.IO.DriveType.Removable:
                case System.IO.DriveType.Fixed:
                case System.IO.DriveType.CDRom:
                    driveType = di.DriveType.ToString();
                    break;
                case System.IO.DriveType.Network:
                    driveType = di.IsReady ? "Network" : "NoNetwork";
                    break;
                default:
                    driveType = "Fixed";
                    break;
            }
            name = "";
            serial = "";
            // A drive without a medium (an empty CD drive) has no label, serial or free space.
            if (di.IsReady)
            {
                StringBuilder label = new StringBuilder(261);
                uint number, maxLength, flags;
                if (GetVolumeInformation(letter, label, label.Capacity, out number, out maxLength, out flags, null, 0))
                {
                    name = label.ToString();
                    serial = (number >> 16).ToString("X4") + "-" + (number & 0xFFFF).ToString("X4");
                }
                freeSpace = di.AvailableFreeSpace;
            }
        }

        /// <summary>
        /// Root of the drive, e.g. "C:\"; also the key of its tree node.
        /// </summary>
        public string Letter
        {
            get { return letter; }
        }

        /// <summary>
        /// ExplorerTree.IconSet name: Removable, Fixed, Network, NoNetwork or CDRom.
        /// </summary>
        public string DriveType
        {
            get { return driveType; }
        }

        /// <summary>
        /// Volume label; empty when the volume has none.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Volume serial number as Windows shows it, e.g. "1A2B-3C4D"; the same each time the same volume
        /// is read, empty for a drive without a medium.
        /// </summary>
        public string Serial
        {
            get { return serial; }
        }

        /// <summary>
        /// Bytes free for the current user.
        /// </summary>
        public long FreeSpace
        {
            get { return freeSpace; }
        }

        /// <summary>
        /// Reads the drives of this computer again into drives (a new list, so a tree that is walking the
        /// old one is not disturbed).
        /// </summary>
        public static void LoadInfo(ref List<LogicalDrives> drives)
        {
            List<LogicalDrives> list = new List<LogicalDrives>();
            foreach (DriveInfo di in DriveInfo.GetDrives())
            {
                list.Add(new LogicalDrives(di));
            }
            drives = list;
        }

        /// <summary>
        /// Tree text: the root, then the label in brackets when there is one, e.g. "C:\ [System]"
        /// (ExplorerTree.CleanPath strips the bracket again to get the path).
        /// </summary>
        public override string ToString()
        {
            if (name == "")
                return letter;
            return letter + " [" + name + "]";
        }
    }
}
