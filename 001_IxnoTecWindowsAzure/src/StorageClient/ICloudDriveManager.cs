using System;
using System.IO;
using Microsoft.WindowsAzure;

namespace IxnoTec.WindowsAzure.StorageClient
{
    /// <summary>
    /// Creates, mounts, unmounts and deletes cloud drives. The role's code hands its own
    /// implementation to <see cref="CloudDriveManagerExtensions"/>.
    /// </summary>
    public interface ICloudDriveManager
    {
        bool Exists(StorageCredentials storageCredentials, Uri driveAddress);

        void Create(StorageCredentials storageCredentials, Uri driveAddress, int sizeInMegabytes);

        DirectoryInfo Mount(StorageCredentials storageCredentials, Uri driveAddress, int cacheSize,
            DriveMountOptions driveMountOptions);

        void Unmount(DirectoryInfo drive);

        void Delete(DirectoryInfo drive);
    }
}
