/*
 * Runs integration tests against a local storage emulator through the development storage account.
 * NewName gives each queue and container a random name, so repeated or overlapping runs do not
 * collide. The tests drive CloudQueueWrapper through ICloudQueue and check a CloudBlobContainer
 * Exists extension. That extension reports not-found as false and rethrows any other storage
 * error; both paths trace the container URI.
 */
using System;
using System.Linq;
using IxnoTec.WindowsAzure.Core;
using IxnoTec.WindowsAzure.StorageClient;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.StorageClient;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    /// <summary>
    /// Runs against Azurite on 127.0.0.1 (see stubs/with-azurite.sh).
    /// </summary>
    public class StorageTests
    {
        /// <summary>
        /// Parsed once and shared by every test; the credentials and endpoints come from the
        /// development storage shortcut.
        /// </summary>
        private static readonly CloudStorageAccount Account = CloudStorageAccount.Parse("UseDevelopmentStorage=true");

        private static string NewName(string prefix)
        {
            // "N" formats the Guid as 32 hex digits with no hyphens, so the name is lowercase
            // letters and digits after its prefix.
            return prefix + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void QueueWrapperWorksAQueue()
        {
            // The queue address is the account's queue endpoint with the new name appended;
            // Convert puts that SDK queue behind ICloudQueue.
            ICloudQueue queue = CloudQueueWrapper.Convert(
                new CloudQueue(Account.QueueEndpoint.Append(NewName("q")).AbsoluteUri, Account.Credentials));

            // The first call creates the queue and returns true; the second finds it existing and
            // returns false.
            Assert.True(queue.CreateIfNotExist());
            Assert.False(queue.CreateIfNotExist());

            queue.AddMessage(new Order { Name = "tea", Count = 3 }.AsMessage());
            // Peek reads without hiding the message, so GetMessage can still receive it next.
            Assert.Equal("tea", queue.PeekMessage().Payload<Order>().Name);

            // GetMessage hides the message for one minute, so the second GetMessage returns null;
            // the pop receipt it sets is what DeleteMessage needs.
            CloudQueueMessage received = queue.GetMessage(TimeSpan.FromMinutes(1));
            Assert.Equal(3, received.Payload<Order>().Count);
            Assert.Equal(1, received.DequeueCount);
            Assert.NotNull(received.PopReceipt);
            Assert.Null(queue.GetMessage(TimeSpan.FromMinutes(1)));

            queue.DeleteMessage(received);
            queue.Delete();
            // After Delete, CreateIfNotExist reports a new creation, showing the queue was really
            // removed.
            Assert.True(queue.CreateIfNotExist());
            queue.Delete();
        }

        [Fact]
        public void ContainerExistsTellsPresentFromMissing()
        {
            var name = NewName("c");
            // The container is created with the Microsoft.WindowsAzure.Storage client and then
            // checked through the older StorageClient type.
            Microsoft.WindowsAzure.Storage.CloudStorageAccount.DevelopmentStorageAccount
                .CreateCloudBlobClient().GetContainerReference(name).Create();

            Assert.True(new CloudBlobContainer(Account.BlobEndpoint.Append(name).AbsoluteUri, Account.Credentials).Exists());

            var missing = new CloudBlobContainer(Account.BlobEndpoint.Append(NewName("m")).AbsoluteUri, Account.Credentials);
            using (var listener = new CollectingListener())
            {
                // A missing container gives false rather than an exception, and the trace output
                // names its URI.
                Assert.False(missing.Exists());
                Assert.Contains(listener.Lines, line => line.Contains(missing.Uri.AbsoluteUri));
            }
        }

        [Fact]
        public void ContainerExistsRethrowsOtherStorageErrors()
        {
            // This account targets the emulator's blob endpoint with a key built here; the
            // assertions below expect the request to fail with an error other than
            // ResourceNotFound.
            var wrongKey = CloudStorageAccount.Parse("DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey="
                + Convert.ToBase64String(new byte[64]) + ";BlobEndpoint=http://127.0.0.1:10000/devstoreaccount1");
            var container = new CloudBlobContainer(wrongKey.BlobEndpoint.Append(NewName("c")).AbsoluteUri, wrongKey.Credentials);

            using (var listener = new CollectingListener())
            {
                // Exists must rethrow such errors instead of reporting false, and it still traces
                // the URI before doing so.
                var e = Assert.Throws<StorageClientException>(() => container.Exists());
                Assert.NotEqual(StorageErrorCode.ResourceNotFound, e.ErrorCode);
                Assert.Contains(listener.Lines, line => line.Contains(container.Uri.AbsoluteUri));
            }
        }
    }
}
