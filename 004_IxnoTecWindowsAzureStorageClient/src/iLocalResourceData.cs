/*
 * Exposes a named resource's root directory and its megabyte size limit, read-only.
 */
using System.IO;

namespace IxnoTec.WindowsAzure.StorageClient
{
    public interface ILocalResourceData
    {
        string Name { get; }
        DirectoryInfo RootPath { get; }
        int MaximumSizeInMegabytes { get; }
    }
}
