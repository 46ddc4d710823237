using System;
using Microsoft.WindowsAzure.StorageClient;

namespace IxnoTec.WindowsAzure.StorageClient
{
    /// <summary>
    /// Wrapper that implements an interface for the CloudQueue class.
    /// </summary>
    public interface ICloudQueue
    {
        /// <summary>
        /// Creates the queue if it does not already exist.
        /// </summary>
        /// <returns>
        /// true if the queue was created; otherwise, false.
        /// </returns>
        bool CreateIfNotExist();

        /// <summary>
        /// Deletes the queue.
        /// </summary>
        void Delete();

        /// <summary>
        /// Adds a new message to the queue.
        /// </summary>
        /// <param name="message">
        /// A  object that represents the message to set.
        /// </param>
        void AddMessage(CloudQueueMessage message);

        /// <summary>
        /// Gets a message from the queue.
        /// </summary>
        /// <param name="visibilityTimeout">
        /// The visibility timeout interval for the message to be retrieved.
        /// </param>
        /// <returns>
        /// A  object that represents the message retrieved.
        /// </returns>
        CloudQueueMessage GetMessage(TimeSpan visibilityTimeout);

        /// <summary>
        /// Deletes a message from the queue.
        /// </summary>
        /// <param name="message">
        /// A  object that represents the message to retrieve.
        /// </param>
        void DeleteMessage(CloudQueueMessage message);

        /// <summary>
        /// Retrieves the message at the front of the queue.
        /// </summary>
        /// <returns>
        /// A  object representing the message at the front of the queue.
        /// </returns>
        CloudQueueMessage PeekMessage();
    }
}
