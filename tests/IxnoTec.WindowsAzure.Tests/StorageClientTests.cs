/*
 * Checks that FiddlerDevelopementStorageHelper's development account sends blob and queue traffic
 * to the proxy host on ports 10000 and 10001. It also checks that DiagnosticsTraceError writes a
 * single Error event.
 */
using System;
using System.Diagnostics;
using IxnoTec.WindowsAzure.StorageClient;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class StorageClientTests
    {
        [Fact]
        public void DevelopmentStorageAccountGoesThroughTheProxy()
        {
            var account = FiddlerDevelopementStorageHelper.DevelopmentStorageAccount;

            Assert.Equal(new Uri("http://ipv4.fiddler:10000/devstoreaccount1"), account.BlobEndpoint);
            Assert.Equal(new Uri("http://ipv4.fiddler:10001/devstoreaccount1"), account.QueueEndpoint);
        }

        [Fact]
        public void DiagnosticsTraceErrorWritesAnErrorEvent()
        {
            ITraceError traceError = new DiagnosticsTraceError();

            using (var listener = new CollectingListener())
            {
                // Called without arguments, the text is passed through unformatted, so the literal
                // "{0}" reaches the listener.
                traceError.Error("queue {0} failed");

                Assert.Equal(TraceEventType.Error, Assert.Single(listener.Events));
                Assert.Equal("queue {0} failed", Assert.Single(listener.Lines));
            }
        }
    }
}
