namespace IxnoTec.WindowsAzure.Diagnostics
{
    /// <summary>
    /// Crash dump collection configuration.
    /// </summary>
    public interface ICrashDumps
    {
        /// <summary>
        /// Starts monitoring process crashes and generates crash dumps.
        /// </summary>
        void EnableCollection(bool enableFullDumps);

        /// <summary>
        /// Starts monitoring process crashes and generates crash dumps in the specified directory.
        /// </summary>
        void EnableCollectionToDirectory(string directory, bool enableFullDumps);
    }
}
