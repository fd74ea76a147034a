// Stand-in for the removable drives of System.IO.DriveInfo: Linux has no drive letters and Mono
// reports no drive as removable. Every existing folder named in the environment variable
// DATATEST_DRIVES (separated by the path separator) is a ready removable drive. Form1.GetDevice
// finds this type before System.IO.DriveInfo, because it lies in the namespace DataTest.
using System;
using System.Collections.Generic;
using System.IO;

namespace DataTest
{
    public class DriveInfo
    {
        private readonly string folder;

        private DriveInfo(string folder)
        {
            this.folder = folder.TrimEnd('/', '\\');
        }

        public string Name { get { return folder + @"\"; } }

        public string VolumeLabel { get { return Path.GetFileName(folder); } }

        public bool IsReady { get { return Directory.Exists(folder); } }

        public DriveType DriveType { get { return DriveType.Removable; } }

        public static DriveInfo[] GetDrives()
        {
            List<DriveInfo> drives = new List<DriveInfo>();
            string list = Environment.GetEnvironmentVariable("DATATEST_DRIVES") ?? "";
            foreach (string folder in list.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Directory.Exists(folder)) drives.Add(new DriveInfo(folder));
            }
            return drives.ToArray();
        }
    }
}
