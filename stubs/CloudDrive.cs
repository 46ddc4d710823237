// Stand-in for the Windows Azure drive driver's CloudDrive: no device is mounted. It only keeps the
// set of mounted drives (local path to drive address) that the hosting code's drive manager
// records as it mounts and unmounts.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsAzure.StorageClient
{
    public static class CloudDrive
    {
        private static readonly Dictionary<string, Uri> MountedDrives = new Dictionary<string, Uri>();

        public static IDictionary<string, Uri> GetMountedDrives()
        {
            return new Dictionary<string, Uri>(MountedDrives);
        }

        public static void Mount(string localPath, Uri driveAddress)
        {
            MountedDrives[localPath] = driveAddress;
        }

        public static void Unmount(string localPath)
        {
            MountedDrives.Remove(localPath);
        }
    }
}
