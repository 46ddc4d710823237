// Stand-in for the 1.x Windows Azure storage client (Microsoft.WindowsAzure and
// Microsoft.WindowsAzure.StorageClient), which no registry serves. Each class keeps the members
// the libraries call and hands the work on to the served WindowsAzure.Storage client, which talks
// to a real storage server (Azurite, through UseDevelopmentStorage=true).
using System;
using S = Microsoft.WindowsAzure.Storage;

namespace Microsoft.WindowsAzure
{
    public class CloudStorageAccount
    {
        private readonly S.CloudStorageAccount account;

        private CloudStorageAccount(S.CloudStorageAccount account)
        {
            this.account = account;
        }

        public static CloudStorageAccount Parse(string connectionString)
        {
            return new CloudStorageAccount(S.CloudStorageAccount.Parse(connectionString));
        }

        public Uri BlobEndpoint
        {
            get { return account.BlobEndpoint; }
        }

        public Uri QueueEndpoint
        {
            get { return account.QueueEndpoint; }
        }

        public StorageCredentials Credentials
        {
            get { return new StorageCredentials(account.Credentials); }
        }
    }

    public class StorageCredentials
    {
        internal StorageCredentials(S.Auth.StorageCredentials credentials)
        {
            Inner = credentials;
        }

        internal S.Auth.StorageCredentials Inner { get; private set; }
    }
}

namespace Microsoft.WindowsAzure.StorageClient
{
    public enum StorageErrorCode
    {
        ServiceError,
        ResourceNotFound
    }

    public class StorageClientException : Exception
    {
        internal StorageClientException(S.StorageException inner)
            : base(inner.Message, inner)
        {
            // Only two error codes exist here: HTTP 404 gives ResourceNotFound, and any other
            // status gives ServiceError, including the 0 used when no request information came
            // back. The 1.x client distinguishes many more codes, such as ContainerNotFound or
            // BlobNotFound.
            var status = inner.RequestInformation == null ? 0 : inner.RequestInformation.HttpStatusCode;
            ErrorCode = status == 404 ? StorageErrorCode.ResourceNotFound : StorageErrorCode.ServiceError;
        }

        public StorageErrorCode ErrorCode { get; private set; }

        internal static T Call<T>(Func<T> request)
        {
            try
            {
                return request();
            }
            catch (S.StorageException e)
            {
                throw new StorageClientException(e);
            }
        }

        internal static void Call(Action request)
        {
            Call(() => { request(); return true; });
        }
    }

    public class CloudQueueMessage
    {
        internal CloudQueueMessage(S.Queue.CloudQueueMessage message)
        {
            Inner = message;
        }

        public CloudQueueMessage(byte[] content) : this(new S.Queue.CloudQueueMessage(content)) { }

        public CloudQueueMessage(string content) : this(new S.Queue.CloudQueueMessage(content)) { }

        internal S.Queue.CloudQueueMessage Inner { get; private set; }

        public byte[] AsBytes { get { return Inner.AsBytes; } }
        public string AsString { get { return Inner.AsString; } }
        public string Id { get { return Inner.Id; } }
        public string PopReceipt { get { return Inner.PopReceipt; } }
        public DateTime? InsertionTime { get { return Utc(Inner.InsertionTime); } }
        public DateTime? ExpirationTime { get { return Utc(Inner.ExpirationTime); } }
        public DateTime? NextVisibleTime { get { return Utc(Inner.NextVisibleTime); } }
        public int DequeueCount { get { return Inner.DequeueCount; } }

        private static DateTime? Utc(DateTimeOffset? time)
        {
            return time.HasValue ? time.Value.UtcDateTime : (DateTime?)null;
        }

        internal static CloudQueueMessage Wrap(S.Queue.CloudQueueMessage message)
        {
            return message == null ? null : new CloudQueueMessage(message);
        }
    }

    public class CloudQueue
    {
        private readonly S.Queue.CloudQueue queue;

        public CloudQueue(string queueAddress, StorageCredentials credentials)
        {
            queue = new S.Queue.CloudQueue(new Uri(queueAddress), credentials.Inner);
        }

        public bool CreateIfNotExist()
        {
            return StorageClientException.Call(() => queue.CreateIfNotExists());
        }

        public void Delete()
        {
            StorageClientException.Call(() => queue.Delete());
        }

        public void AddMessage(CloudQueueMessage message)
        {
            StorageClientException.Call(() => queue.AddMessage(message.Inner));
        }

        public CloudQueueMessage GetMessage(TimeSpan visibilityTimeout)
        {
            return CloudQueueMessage.Wrap(StorageClientException.Call(() => queue.GetMessage(visibilityTimeout)));
        }

        public CloudQueueMessage PeekMessage()
        {
            return CloudQueueMessage.Wrap(StorageClientException.Call(() => queue.PeekMessage()));
        }

        public void DeleteMessage(CloudQueueMessage message)
        {
            StorageClientException.Call(() => queue.DeleteMessage(message.Inner));
        }
    }

    public class CloudBlobContainer
    {
        private readonly S.Blob.CloudBlobContainer container;

        public CloudBlobContainer(string containerAddress, StorageCredentials credentials)
        {
            container = new S.Blob.CloudBlobContainer(new Uri(containerAddress), credentials.Inner);
        }

        public Uri Uri
        {
            get { return container.Uri; }
        }

        public void FetchAttributes()
        {
            StorageClientException.Call(() => container.FetchAttributes());
        }
    }
}
