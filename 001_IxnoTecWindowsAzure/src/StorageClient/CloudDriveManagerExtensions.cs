using System;
using System.IO;
using System.Linq;
using IxnoTec.WindowsAzure.Core;
using IxnoTec.WindowsAzure.Properties;
using IxnoTec.WindowsAzure.Utils;
using Microsoft.WindowsAzure;
using System.Diagnostics;
using Microsoft.WindowsAzure.StorageClient;

namespace IxnoTec.WindowsAzure.StorageClient
{
    public static class CloudDriveManagerExtensions
    {
        /// <summary>
        ///     Determines whether the drive specified by the drive-relative path within the cloud storage account exists.
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        /// <param name="cloudStorageAccount"></param>
        /// <param name="driveRelativePath"></param>
        /// <returns></returns>
        public static bool Exists(this ICloudDriveManager cloudDriveManager, CloudStorageAccount cloudStorageAccount,
            string driveRelativePath)
        {
            // The drive address is the account's blob endpoint with the relative path appended,
            // for example a container/blob.vhd path under that endpoint.
            Uri driveAddress = cloudStorageAccount.BlobEndpoint.Append(driveRelativePath);
            return cloudDriveManager.Exists(cloudStorageAccount.Credentials, driveAddress);
        }

        /// <summary>
        ///     Determines whether the drive specified by the drive-relative path within the cloud storage account exists.
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        /// <param name="cloudStorageAccount"></param>
        /// <param name="driveRelativePath"></param>
        /// <param name="sizeInMegabytes"></param>
        /// <param name="driveAddress"></param>
        /// <returns></returns>
        public static bool Exists(this ICloudDriveManager cloudDriveManager, CloudStorageAccount cloudStorageAccount,
            string driveRelativePath, int? sizeInMegabytes, out Uri driveAddress)
        {
            // driveAddress is assigned before the existence check, so callers get the address
            // whether or not the drive exists.
            driveAddress = cloudStorageAccount.BlobEndpoint.Append(driveRelativePath);
            return Exists(cloudDriveManager, cloudStorageAccount, driveRelativePath);
        }

        /// <summary>
        ///     Creates a new fixed size cloud drive at the specified drive-relative path within the specified cloud storage
        ///     account.
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        /// <param name="cloudStorageAccount"></param>
        /// <param name="driveRelativePath"></param>
        /// <param name="sizeInMegabytes"></param>
        /// <returns></returns>
        public static Uri Create(this ICloudDriveManager cloudDriveManager, CloudStorageAccount cloudStorageAccount,
            string driveRelativePath, int sizeInMegabytes)
        {
            // The drive is created with the account's credentials at the derived address. The size
            // is passed through unchanged.
            Uri driveAddress = cloudStorageAccount.BlobEndpoint.Append(driveRelativePath);
            cloudDriveManager.Create(cloudStorageAccount.Credentials, driveAddress, sizeInMegabytes);
            return driveAddress;
        }

        /// <summary>
        ///     Creates a new fixed size cloud drive at the specified drive-relative path within the specified cloud
        ///     storage account if the drive does not already exist.
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        /// <param name="cloudStorageAccount"></param>
        /// <param name="driveRelativePath"></param>
        /// <param name="sizeInMegabytes"></param>
        /// <returns></returns>
        public static bool CreateIfNotExists(this ICloudDriveManager cloudDriveManager,
            CloudStorageAccount cloudStorageAccount, string driveRelativePath, int sizeInMegabytes)
        {
            Uri driveAddress;
            return CreateIfNotExists(cloudDriveManager, cloudStorageAccount, driveRelativePath, sizeInMegabytes,
                out driveAddress);
        }

        /// <summary>
        ///     Creates a new fixed size cloud drive at the specified drive-relative path within the specified cloud
        ///     storage account if the drive does not already exist.
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        /// <param name="cloudStorageAccount"></param>
        /// <param name="driveRelativePath"></param>
        /// <param name="sizeInMegabytes"></param>
        /// <param name="driveAddress"></param>
        /// <returns></returns>
        public static bool CreateIfNotExists(this ICloudDriveManager cloudDriveManager,
            CloudStorageAccount cloudStorageAccount, string driveRelativePath, int sizeInMegabytes,
            out Uri driveAddress)
        {
            // Returns true only when this call created the drive. Either way driveAddress points
            // at the same derived blob address.
            bool exists = Exists(cloudDriveManager, cloudStorageAccount, driveRelativePath);
            if (exists)
            {
                // The address is rebuilt the same way Create builds it, so both branches yield an
                // identical URI for the same path.
                driveAddress = cloudStorageAccount.BlobEndpoint.Append(driveRelativePath);
            }
            else
            {
                driveAddress = Create(cloudDriveManager, cloudStorageAccount, driveRelativePath, sizeInMegabytes);
            }
            return !exists;
        }

        public static bool CreateIfNotExists(this ICloudDriveManager cloudDriveManager,
            StorageCredentials storageCredentials, Uri driveAddress, int sizeInMegabytes)
        {
            // Existence is checked and then the drive is created as two separate calls. If the
            // drive appears in between, Create runs against an existing drive.
            if (cloudDriveManager.Exists(storageCredentials, driveAddress))
            {
                return false;
            }
            cloudDriveManager.Create(storageCredentials, driveAddress, sizeInMegabytes);
            return true;
        }

        /// <summary>
        ///     Mounts the drive specified by the drive-relative path within the cloud storage account.
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        /// <param name="cloudStorageAccount"></param>
        /// <param name="driveRelativePath"></param>
        /// <param name="cacheSize"> The size to use when mounting this drive </param>
        /// <param name="driveMountOptions">
        ///     Options to use when mounting this drive, <see
        ///     cref="IxnoTec.WindowsAzure.StorageClient.DriveMountOptions" />
        /// </param>
        /// <returns></returns>
        public static DirectoryInfo Mount(this ICloudDriveManager cloudDriveManager,
            CloudStorageAccount cloudStorageAccount,
            string driveRelativePath, int cacheSize = 0,
            DriveMountOptions driveMountOptions = DriveMountOptions.Force)
        {
            // cacheSize defaults to 0 and mount options default to Force.
            Uri driveAddress = cloudStorageAccount.BlobEndpoint.Append(driveRelativePath);
            return cloudDriveManager.Mount(cloudStorageAccount.Credentials, driveAddress, cacheSize, driveMountOptions);
        }

        /// <summary>
        ///     Unmounts all the drives that are currently mounted in the cloud drive manager
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        public static void UnmountAllDrives(this ICloudDriveManager cloudDriveManager)
        {
            Trace.TraceInformation(Strings.ManagedDrivesUnmounting);
            // The mounted-drive list is queried again on every pass, because each unmount changes
            // it. The loop ends only once no drives remain mounted.
            while (CloudDrive.GetMountedDrives().Any())
            {
                // The key of the mounted-drive map is the local path, wrapped as a DirectoryInfo
                // to identify the drive to the manager.
                cloudDriveManager.Unmount(new DirectoryInfo(CloudDrive.GetMountedDrives().First().Key));
            }
            Trace.TraceInformation(Strings.ManagedDrivesUnmounted);
        }

        /// <summary>
        ///     Deletes all the drives that are currently mounted in the cloud drive manager
        /// </summary>
        /// <param name="cloudDriveManager"></param>
        public static void DeleteAllDrives(this ICloudDriveManager cloudDriveManager)
        {
            Trace.TraceInformation(Strings.ManagedDrivesDeleting);
            // Only drives that are currently mounted are deleted. Drives that exist in storage but
            // are not mounted here are left alone.
            while (CloudDrive.GetMountedDrives().Any())
            {
                cloudDriveManager.Delete(new DirectoryInfo(CloudDrive.GetMountedDrives().First().Key));
            }
            Trace.TraceInformation(Strings.ManagedDrivesDeleted);
        }
    }
}
