/*
 * Covers extension methods that put an object into a CloudQueueMessage as JSON (AsMessage, read
 * back by Payload) or as XML (ToCloudQueueMessageXml, read back by PayloadXml). Each size test
 * first measures the fixed serialization overhead of an Order. It then pads Name so the message
 * lands exactly on 8192 and one past it. The last test covers CloudQueueMessage<T>, a typed view
 * that converts implicitly to and from the plain message.
 */
using System;
using IxnoTec.WindowsAzure.StorageClient;
using Microsoft.WindowsAzure.StorageClient;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    /// <summary>
    /// Plain payload with public get/set properties, which both serializers round-trip.
    /// </summary>
    public class Order
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    public class QueueMessageTests
    {
        [Fact]
        public void JsonPayloadRoundTrips()
        {
            CloudQueueMessage message = new Order { Name = "tea", Count = 3 }.AsMessage();

            // The exact text fixes the JSON shape: properties in declaration order, no whitespace.
            Assert.Equal("{\"Name\":\"tea\",\"Count\":3}", message.AsString);
            Order order = message.Payload<Order>();
            Assert.Equal("tea", order.Name);
            Assert.Equal(3, order.Count);
        }

        [Fact]
        public void JsonPayloadOverEightKilobytesIsRefused()
        {
            // With an empty name the JSON is {"Name":"","Count":0}, 21 characters, so a name of
            // 8171 characters gives exactly 8192.
            var overhead = new Order { Name = "" }.AsMessage().AsString.Length;

            Assert.Equal(8192, new Order { Name = new string('x', 8192 - overhead) }.AsMessage().AsString.Length);
            // One character more is refused with InvalidOperationException, so 8192 characters of
            // JSON is still allowed.
            Assert.Throws<InvalidOperationException>(() => new Order { Name = new string('x', 8193 - overhead) }.AsMessage());
        }

        [Fact]
        public void XmlPayloadRoundTrips()
        {
            CloudQueueMessage message = new Order { Name = "tea", Count = 3 }.ToCloudQueueMessageXml();

            Order order = message.PayloadXml<Order>();
            Assert.Equal("tea", order.Name);
            Assert.Equal(3, order.Count);
        }

        [Fact]
        public void XmlPayloadOverEightThousandOneHundredNinetyTwoBytesIsRefused()
        {
            // Subtracting the one-character name leaves the fixed byte overhead; the XML limit is
            // checked on AsBytes length.
            var overhead = new Order { Name = "x" }.ToCloudQueueMessageXml().AsBytes.Length - 1;

            Assert.Equal(8192, new Order { Name = new string('x', 8192 - overhead) }.ToCloudQueueMessageXml().AsBytes.Length);
            // Unlike the JSON path, an oversized XML payload raises ArgumentException, and its
            // message names the payload type.
            var e = Assert.Throws<ArgumentException>(() => new Order { Name = new string('x', 8193 - overhead) }.ToCloudQueueMessageXml());
            Assert.Contains(typeof(Order).FullName, e.Message);
        }

        [Fact]
        public void TypedViewReadsTheWrappedMessage()
        {
            var message = new CloudQueueMessage("body");

            // Both directions are implicit conversions; back is the same instance, so the view
            // wraps the message rather than copying it.
            CloudQueueMessage<Order> view = message;
            CloudQueueMessage back = view;

            Assert.Same(message, back);
            Assert.Equal("body", view.AsString);
            Assert.Equal(message.AsBytes, view.AsBytes);
            // A message built locally and never enqueued has no Id.
            Assert.Null(view.Id);
        }
    }
}
