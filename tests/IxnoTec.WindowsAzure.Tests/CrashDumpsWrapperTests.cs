/*
 * Checks that the crash dump wrapper passes requests on to the stub CrashDumps when a role
 * environment is available. When none is available, it should only write one trace line per call
 * and leave the stub untouched.
 */
using IxnoTec.WindowsAzure.Diagnostics;
using IxnoTec.WindowsAzure.ServiceRuntime;
using Microsoft.WindowsAzure.Diagnostics;
using Microsoft.WindowsAzure.ServiceRuntime;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class CrashDumpsWrapperTests : RoleEnvironmentTestBase
    {
        public CrashDumpsWrapperTests()
        {
            // xUnit builds a new instance for each test, so this reset runs before every test and
            // clears static stub state left by an earlier one.
            CrashDumps.CollectionEnabled = false;
            CrashDumps.FullDumps = false;
            CrashDumps.DumpDirectory = null;
        }

        [Fact]
        public void EnablesCollectionInARoleEnvironment()
        {
            // This test does not set IsAvailable itself, so it depends on the role environment
            // state that RoleEnvironmentTestBase leaves.
            using (var factory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper()))
            {
                ICrashDumps crashDumps = new CrashDumpsWrapper(factory, new RoleEnvironmentWrapper());

                crashDumps.EnableCollection(true);
                Assert.True(CrashDumps.CollectionEnabled);
                Assert.True(CrashDumps.FullDumps);

                // FullDumps goes back to false, so each call must pass its own flag on rather than
                // keep the earlier one.
                crashDumps.EnableCollectionToDirectory("/var/dumps", false);
                Assert.False(CrashDumps.FullDumps);
                Assert.Equal("/var/dumps", CrashDumps.DumpDirectory);
            }
        }

        [Fact]
        public void OnlyTracesOutsideARoleEnvironment()
        {
            // Unavailability is set before the factory and wrapper are built, so both see no role
            // environment from the start.
            RoleEnvironment.IsAvailable = false;
            using (var factory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper(), LogLevel.Information))
            using (var listener = new CollectingListener())
            {
                ICrashDumps crashDumps = new CrashDumpsWrapper(factory, new RoleEnvironmentWrapper());

                crashDumps.EnableCollection(true);
                crashDumps.EnableCollectionToDirectory("/var/dumps", true);

                Assert.False(CrashDumps.CollectionEnabled);
                Assert.Null(CrashDumps.DumpDirectory);
                // Each of the two calls is expected to produce exactly one trace line, in call
                // order.
                Assert.Equal(2, listener.Lines.Count);
                Assert.Contains("Not a Role Environment", TraceMessage.FromString(listener.Lines[0]).Message);
                Assert.Contains("/var/dumps", TraceMessage.FromString(listener.Lines[1]).Message);
            }
        }
    }
}
