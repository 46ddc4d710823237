/*
 * Extension methods that carry objects through queue messages as XML: ToCloudQueueMessageXml
 * serializes an instance with XmlSerializer into the message bytes, and PayloadXml deserializes
 * those bytes back to the requested type.
 */
namespace IxnoTec.WindowsAzure.StorageClient
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using Microsoft.WindowsAzure.StorageClient;
    using Utils;

    public static class CloudQueueExtensionsXml
    {
        public static T PayloadXml<T>(this CloudQueueMessage cloudQueueMessage)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            var memoryStream = new MemoryStream(cloudQueueMessage.AsBytes);
            // DTD processing is prohibited, so a payload containing a DTD throws XmlException;
            // with no resolver set, no external resources are loaded.
            var xmlReader = XmlReader.Create(memoryStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });

            var instance = (T)xmlSerializer.Deserialize(xmlReader);

            return instance;
        }

        public static CloudQueueMessage ToCloudQueueMessageXml<T>(this T instance)
            where T : class
        {
            // Serializes with the runtime type, so the members of a derived class are included.
            var xmlSerializer = new XmlSerializer(instance.GetType());
            var memoryStream = new MemoryStream();
            
            xmlSerializer.Serialize(memoryStream, instance);

            // The size is checked on the serialized bytes before copying; more than 8192 bytes
            // throws ArgumentException.
            if (memoryStream.Length > 8192)
            {
                throw new ArgumentException("The message to serialize is greater than 8Kb. Type: {0}, .ToString(): {1}".F(instance.GetType().FullName, instance));
            }

            var serializedMessage = new byte[memoryStream.Length];

            // Serialize leaves the position at the end; rewinding lets Read copy the whole buffer.
            memoryStream.Position = 0;
            memoryStream.Read(serializedMessage, 0, (int)memoryStream.Length);

            return new CloudQueueMessage(serializedMessage);
        }
    }
}
