/*
 * Adapts a storage CloudQueue to the ICloudQueue interface so callers can depend on the interface.
 * Every member forwards straight to the wrapped queue with no extra logic.
 */
using System;
using Microsoft.WindowsAzure.StorageClient;

namespace IxnoTec.WindowsAzure.StorageClient
{
    /// <summary>
    ///     Wrap the Azure CloundQueue class
    /// </summary>
    public class CloudQueueWrapper : ICloudQueue
    {
        private readonly CloudQueue cloudQueue;

        /// <summary>
        /// The queue is stored without a null check. A null queue surfaces as a
        /// NullReferenceException on the first forwarded call.
        /// </summary>
        public CloudQueueWrapper(CloudQueue cloudQueue)
        {
            this.cloudQueue = cloudQueue;
        }

        #region ICloudQueue Members

        public static implicit operator CloudQueueWrapper(CloudQueue cloudQueue)
        {
            return new CloudQueueWrapper(cloudQueue);
        }

        /// <summary>
        /// The cast invokes the implicit operator above, so each call builds a new wrapper around
        /// the given queue.
        /// </summary>
        public static ICloudQueue Convert(CloudQueue cloudQueue)
        {
            return (CloudQueueWrapper)cloudQueue;
        }

        public void AddMessage(CloudQueueMessage message)
        {
            cloudQueue.AddMessage(message);
        }

        public CloudQueueMessage GetMessage(TimeSpan visibilityTimeout)
        {
            return cloudQueue.GetMessage(visibilityTimeout);
        }

        public void DeleteMessage(CloudQueueMessage message)
        {
            cloudQueue.DeleteMessage(message);
        }

        public CloudQueueMessage PeekMessage()
        {
            return cloudQueue.PeekMessage();
        }

        public bool CreateIfNotExist()
        {
            return cloudQueue.CreateIfNotExist();
        }

        public void Delete()
        {
            cloudQueue.Delete();
        }

        #endregion
    }
}
