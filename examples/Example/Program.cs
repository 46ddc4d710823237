/*
 * Runs three steps in order: tracing filtered by switches read from role settings, a typed object
 * sent through a queue as JSON and read back, and an existence check on a blob container. The role
 * environment's availability and settings are set before the trace factory is built from them. The
 * queue and container steps need a storage server reached through the development storage
 * connection string.
 */
using System;
using IxnoTec.WindowsAzure.Core;
using IxnoTec.WindowsAzure.Diagnostics;
using IxnoTec.WindowsAzure.ServiceRuntime;
using IxnoTec.WindowsAzure.StorageClient;
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.ServiceRuntime;
using Microsoft.WindowsAzure.StorageClient;

namespace IxnoTec.WindowsAzure.Example
{
    public class Greeting
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// Runs the libraries against Azurite and the role host stand-in (see README.md).
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // 1. Switch-driven tracing from the role's settings.
            RoleEnvironment.IsAvailable = true;
            // The default switch, at Error, covers any trace whose name matches no numbered
            // switch.
            RoleEnvironment.ConfigurationSettings[WindowsAzureTraceSwitchProvider.DefaultTraceSwitchKey] = "Error";
            // A numbered switch value has the form name|level. This one puts traces named Example
            // at Warning, which overrides the default for the trace created below.
            RoleEnvironment.ConfigurationSettings[WindowsAzureTraceSwitchProvider.TraceSwitchKey(0)] = "Example|Warning";
            using (var traceFactory = new WindowsAzureTraceFactory(new RoleEnvironmentWrapper(), LogLevel.Error))
            {
                // The listener is added after the factory exists but before anything is traced, so
                // both calls below reach the console.
                System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.ConsoleTraceListener());
                ITrace trace = traceFactory.Create("Example");
                Console.WriteLine("Tracing a warning (shown) and an information (suppressed) on switch Example:");
                trace.Warning("The queue is filling up.");
                trace.Information("The queue was read.");
            }

            // 2. A JSON message through a queue.
            var account = CloudStorageAccount.Parse("UseDevelopmentStorage=true");
            // The queue address is the account's queue endpoint with the queue name appended.
            ICloudQueue queue = CloudQueueWrapper.Convert(
                new CloudQueue(account.QueueEndpoint.Append("example").AbsoluteUri, account.Credentials));
            Console.WriteLine("Queue created: {0}", queue.CreateIfNotExist());
            // AsMessage turns the Greeting into the message body that the read below shows as
            // JSON.
            queue.AddMessage(new Greeting { Text = "Hello from the queue" }.AsMessage());
            // The 30-second visibility timeout hides the message from other readers. DeleteMessage
            // then removes it using the pop receipt that this read returned.
            CloudQueueMessage message = queue.GetMessage(TimeSpan.FromSeconds(30));
            // Payload turns the JSON body back into a Greeting, while AsString prints the raw JSON
            // text.
            Console.WriteLine("Message read: {0} (JSON {1})", message.Payload<Greeting>().Text, message.AsString);
            queue.DeleteMessage(message);
            queue.Delete();
            Console.WriteLine("Message and queue deleted.");

            // 3. A blob container that does not exist.
            var container = new CloudBlobContainer(account.BlobEndpoint.Append("no-such-container").AbsoluteUri, account.Credentials);
            // This container is never created, so the check is expected to print false next to the
            // container's full address.
            Console.WriteLine("Container {0} exists: {1}", container.Uri, container.Exists());
        }
    }
}
