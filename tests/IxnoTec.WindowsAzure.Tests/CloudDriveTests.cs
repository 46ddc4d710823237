/*
 * Checks the drive-manager extension methods against an in-memory ICloudDriveManager. In that
 * manager, the Drives dictionary stands for created drives, and Mount and Unmount record entries
 * in the stub CloudDrive table. The tests expect relative drive paths to resolve under the
 * development storage blob endpoint, a drive to be created only once per address, and the
 * all-drives operations to act on every drive that CloudDrive lists as mounted. The CloudDrive
 * table is static, so a test that leaves drives mounted affects the next one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxnoTec.WindowsAzure.Core;
using IxnoTec.WindowsAzure.StorageClient;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.StorageClient;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class CloudDriveTests
    {
        /// <summary>
        /// A role's drive manager: keeps its drives in memory and records mounts with CloudDrive.
        /// </summary>
        private sealed class DriveManager : ICloudDriveManager
        {
            /// <summary>
            /// Maps each created drive's address to its size in megabytes. Create uses Add, so
            /// creating the same address twice throws ArgumentException.
            /// </summary>
            public readonly Dictionary<Uri, int> Drives = new Dictionary<Uri, int>();
            /// <summary>
            /// Full local paths of deleted drives, in the order they were deleted.
            /// </summary>
            public readonly List<string> Deleted = new List<string>();

            public bool Exists(StorageCredentials storageCredentials, Uri driveAddress)
            {
                return Drives.ContainsKey(driveAddress);
            }

            public void Create(StorageCredentials storageCredentials, Uri driveAddress, int sizeInMegabytes)
            {
                Drives.Add(driveAddress, sizeInMegabytes);
            }

            public DirectoryInfo Mount(StorageCredentials storageCredentials, Uri driveAddress, int cacheSize, DriveMountOptions driveMountOptions)
            {
                // The local path is the temp folder plus the address's last segment, so
                // drives/a.vhd mounts at a.vhd in the temp folder. Credentials, cache size and
                // options are ignored, and two addresses that end in the same file name would map
                // to one path, with the later mount replacing the earlier.
                var drive = new DirectoryInfo(Path.Combine(Path.GetTempPath(), driveAddress.Segments[driveAddress.Segments.Length - 1]));
                CloudDrive.Mount(drive.FullName, driveAddress);
                return drive;
            }

            public void Unmount(DirectoryInfo drive)
            {
                CloudDrive.Unmount(drive.FullName);
            }

            public void Delete(DirectoryInfo drive)
            {
                // The address is looked up in the CloudDrive table before the unmount removes it,
                // so only a mounted drive can be deleted. An unmounted one makes the indexer throw
                // KeyNotFoundException.
                Drives.Remove(CloudDrive.GetMountedDrives()[drive.FullName]);
                CloudDrive.Unmount(drive.FullName);
                Deleted.Add(drive.FullName);
            }
        }

        private static readonly CloudStorageAccount Account = CloudStorageAccount.Parse("UseDevelopmentStorage=true");

        [Fact]
        public void DrivesLiveUnderTheBlobEndpoint()
        {
            var manager = new DriveManager();

            // Even with a leading slash, the path lands under the account segment
            // devstoreaccount1, as the expected address shows.
            Uri created = manager.Create(Account, "/drives/a.vhd", 64);

            Assert.Equal(new Uri("http://127.0.0.1:10000/devstoreaccount1/drives/a.vhd"), created);
            Assert.Equal(64, manager.Drives[created]);
            // A path without the leading slash must resolve to the same address created above.
            Assert.True(manager.Exists(Account, "drives/a.vhd"));
            Assert.False(manager.Exists(Account, "drives/b.vhd"));
        }

        [Fact]
        public void CreateIfNotExistsCreatesOnlyOnce()
        {
            var manager = new DriveManager();
            Uri first, second;

            Assert.True(manager.CreateIfNotExists(Account, "drives/a.vhd", 64, out first));
            // The second call asks for 128 MB but must leave the first drive's 64 MB in place and
            // still hand back its address.
            Assert.False(manager.CreateIfNotExists(Account, "drives/a.vhd", 128, out second));
            Assert.Equal(first, second);
            Assert.Equal(64, manager.Drives[first]);

            var other = Account.BlobEndpoint.Append("drives/b.vhd");
            // This overload takes credentials and an absolute address instead of an account and a
            // path.
            Assert.True(manager.CreateIfNotExists(Account.Credentials, other, 32));
            Assert.False(manager.CreateIfNotExists(Account.Credentials, other, 32));
        }

        [Fact]
        public void UnmountAllAndDeleteAllEmptyTheMountedDrives()
        {
            var manager = new DriveManager();
            manager.Create(Account, "drives/a.vhd", 64);
            manager.Create(Account, "drives/b.vhd", 64);

            DirectoryInfo mounted = manager.Mount(Account, "drives/a.vhd");
            manager.Mount(Account, "drives/b.vhd");
            // The table keys the full blob address by the local directory path that
            // DriveManager.Mount built.
            Assert.Equal(Account.BlobEndpoint.Append("drives/a.vhd"), CloudDrive.GetMountedDrives()[mounted.FullName]);

            // Unmounting must empty the CloudDrive table yet leave both drives in Drives, because
            // unmounting is not deletion.
            manager.UnmountAllDrives();
            Assert.Empty(CloudDrive.GetMountedDrives());
            Assert.Equal(2, manager.Drives.Count);

            manager.Mount(Account, "drives/a.vhd");
            manager.Mount(Account, "drives/b.vhd");
            // Both drives are mounted again first, because DriveManager.Delete finds each address
            // through the mounted-drive table.
            manager.DeleteAllDrives();
            Assert.Empty(CloudDrive.GetMountedDrives());
            Assert.Empty(manager.Drives);
            Assert.Equal(2, manager.Deleted.Count);
        }
    }
}
