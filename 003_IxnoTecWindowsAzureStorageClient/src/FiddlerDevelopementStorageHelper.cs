/*
 * Provides a development storage account whose requests go through the proxy address given in a
 * fixed connection string.
 */
using Microsoft.WindowsAzure;

namespace IxnoTec.WindowsAzure.StorageClient
{
    public static class FiddlerDevelopementStorageHelper
    {
        public const string ProxyConnectionString = @"UseDevelopmentStorage=true;DevelopmentStorageProxyUri=http://ipv4.fiddler";

        public static CloudStorageAccount DevelopmentStorageAccount
        {
            // The string is parsed on every read, so each access returns a new account object.
            get { return CloudStorageAccount.Parse(ProxyConnectionString); }
        }
    }
}
