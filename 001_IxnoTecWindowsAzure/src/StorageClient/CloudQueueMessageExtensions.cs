namespace IxnoTec.WindowsAzure.StorageClient
{
    using System.Web.Script.Serialization;
    using C = Microsoft.WindowsAzure.StorageClient;

    /// <summary>
    /// Extends <see cref="C.CloudQueueMessage"/>.
    /// </summary>
    public static class CloudQueueMessageExtensions
    {
        /// <summary>
        /// The maximum size of a message (see http://msdn.microsoft.com/en-us/library/aa479386.aspx#qttcmqm.
        /// Note that this must be large enough to handle a J=&lt;... JSON serialized payload.
        /// </summary>
        public const int MaxMessageBuffer = 8 * 1024;

        /// <summary>
        /// Gets the Javascript serializer to use.
        /// </summary>
        /// <value>
        /// The java script serializer.
        /// </value>
        private static JavaScriptSerializer JavaScriptSerializer
        {
            get
            {
                // A new serializer is created on every access; MaxJsonLength is 8 * 1024 = 8192
                // characters, and longer JSON throws when serializing or deserializing.
                return new JavaScriptSerializer { MaxJsonLength = CloudQueueMessageExtensions.MaxMessageBuffer };
            }
        }

        /// <summary>
        /// Converts a cloud queue message to an object of type <typeparamref name="T"/>.
        /// </summary>
        public static T Payload<T>(this C.CloudQueueMessage cloudQueueMessage)
        {
            // The body is read as text, so the message must hold the JSON written by AsMessage or
            // compatible text.
            string asString = cloudQueueMessage.AsString;

            return CloudQueueMessageExtensions.JavaScriptSerializer.Deserialize<T>(asString);
        }

        /// <summary>
        /// Converts an instance to a cloud queue message.
        /// </summary>
        public static C.CloudQueueMessage AsMessage<T>(this T instance)
        {
            // Serializing a value longer than 8192 characters of JSON throws before any message is
            // created.
            string serializedValue = CloudQueueMessageExtensions.JavaScriptSerializer.Serialize(instance);

            return new C.CloudQueueMessage(serializedValue);
        }
    }
}
