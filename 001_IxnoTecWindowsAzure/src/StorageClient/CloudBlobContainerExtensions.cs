/*
 * Adds an existence check for blob containers that probes the service by fetching the container's
 * attributes.
 */
using IxnoTec.WindowsAzure.Properties;
using System.Diagnostics;
using Microsoft.WindowsAzure.StorageClient;

namespace IxnoTec.WindowsAzure.StorageClient
{
    public static class CloudBlobContainerExtensions
    {
        /// <summary>
        ///     Checks if the <paramref name="cloudBlobContainer"/> exists
        /// </summary>
        /// <param name="cloudBlobContainer"></param>
        /// <returns><value>True</value> is the blob container exists, <value>False</value> otherwise</returns>
        public static bool Exists(this CloudBlobContainer cloudBlobContainer)
        {
            try
            {
                // A successful attribute fetch is taken as proof that the container exists.
                cloudBlobContainer.FetchAttributes();
                return true;
            }
            catch (StorageClientException sce)
            {
                // Only a not-found error maps to false. Any other storage error is traced with the
                // URI, exception type and message, then rethrown with its original stack.
                if (sce.ErrorCode == StorageErrorCode.ResourceNotFound)
                {
                    Trace.TraceInformation(Strings.BlobDoesNotExist, cloudBlobContainer.Uri.AbsoluteUri);
                    return false;
                }
                Trace.TraceError(Strings.LocatingBlobThrewException, cloudBlobContainer.Uri.AbsoluteUri, sce.GetType(),
                    sce.Message);
                throw;
            }
        }
    }
}
