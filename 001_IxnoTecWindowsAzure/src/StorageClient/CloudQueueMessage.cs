/*
 * Wraps a storage queue message in a generic type, with implicit conversions in both directions
 * and read-only properties that forward to the wrapped message.
 */
using System;
using Microsoft.WindowsAzure.StorageClient;

namespace IxnoTec.WindowsAzure.StorageClient
{

    public class CloudQueueMessage<T>
    {
        private readonly CloudQueueMessage cloudQueueMessage;

        /// <summary>
        /// Returns the wrapped instance itself, not a copy. Converting a null wrapper throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator CloudQueueMessage(CloudQueueMessage<T> cloudQueueMessage)
        {
            return cloudQueueMessage.cloudQueueMessage;
        }

        /// <summary>
        /// Allocates a new wrapper on every conversion, so converting one message twice gives two
        /// wrapper objects that share the same inner message.
        /// </summary>
        public static implicit operator CloudQueueMessage<T>(CloudQueueMessage cloudQueueMessage)
        {
            return new CloudQueueMessage<T>(cloudQueueMessage);
        }

        /// <summary>
        /// There is no null check here. A null message fails only later, when a property is read.
        /// </summary>
        public CloudQueueMessage(CloudQueueMessage cloudQueueMessage)
        {
            this.cloudQueueMessage = cloudQueueMessage;
        }

        public byte[] AsBytes
        {
            get { return cloudQueueMessage.AsBytes; }
        }

        public string Id
        {
            get { return cloudQueueMessage.Id; }
        }

        public string PopReceipt
        {
            get { return cloudQueueMessage.PopReceipt; }
        }

        public DateTime? InsertionTime
        {
            get { return cloudQueueMessage.InsertionTime; }
        }

        public DateTime? ExpirationTime
        {
            get { return cloudQueueMessage.ExpirationTime; }
        }

        public DateTime? NextVisibleTime
        {
            get { return cloudQueueMessage.NextVisibleTime; }
        }

        public string AsString
        {
            get { return cloudQueueMessage.AsString; }
        }

        public int DequeueCount
        {
            get { return cloudQueueMessage.DequeueCount; }
        }
    }
}
