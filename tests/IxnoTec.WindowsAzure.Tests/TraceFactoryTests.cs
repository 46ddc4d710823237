/*
 * Checks that the default trace from TraceFactory formats its message and writes it to the
 * registered trace listeners.
 */
using IxnoTec.WindowsAzure.Core.Diagnostics;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class TraceFactoryTests
    {
        [Fact]
        public void DefaultTraceWritesToListener()
        {
            using (var listener = new CollectingListener())
            {
                TraceFactory.CreateDefaultTrace.Information("hello {0}", 1);
                Assert.Contains("hello 1", listener.Lines);
            }
        }
    }
}
