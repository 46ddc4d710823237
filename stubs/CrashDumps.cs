// Stand-in for the operating system's crash dump facility behind
// Microsoft.WindowsAzure.Diagnostics.CrashDumps: nothing is collected; it records what was asked
// for so the hosting code can read it back.
namespace Microsoft.WindowsAzure.Diagnostics
{
    public static class CrashDumps
    {
        public static bool CollectionEnabled { get; set; }

        public static bool FullDumps { get; set; }

        public static string DumpDirectory { get; set; }

        public static void EnableCollection(bool enableFullDumps)
        {
            CollectionEnabled = true;
            FullDumps = enableFullDumps;
        }

        public static void EnableCollectionToDirectory(string directory, bool enableFullDumps)
        {
            EnableCollection(enableFullDumps);
            DumpDirectory = directory;
        }
    }
}
