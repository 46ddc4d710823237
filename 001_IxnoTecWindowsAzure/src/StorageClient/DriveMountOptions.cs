namespace IxnoTec.WindowsAzure.StorageClient
{
    /// <summary>
    /// Options used when mounting a cloud drive.
    /// </summary>
    public enum DriveMountOptions
    {
        Force
    }
}
