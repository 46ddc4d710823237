/*
 * Pins down the behaviour of several core helpers: two Assumes classes in different namespaces
 * that are expected to act alike, the ToEnum conversion, the null rules of
 * ObjectEqualityHelpers.NotEquatable, and the Uri helpers for appending paths, taking a path
 * relative to a container and building a URL-safe key.
 */
using System;
using System.Diagnostics;
using IxnoTec.WindowsAzure.Core;
using Xunit;

namespace IxnoTec.WindowsAzure.Tests
{
    public class CoreTests
    {
        [Fact]
        public void AssumesRejectsNullAndEmpty()
        {
            // A null value must give ArgumentNullException carrying the parameter name, from both
            // Assumes classes.
            Assert.Equal("p", Assert.Throws<ArgumentNullException>(() => WindowsAzure.Assumes.NotNull<string>(null, "p")).ParamName);
            Assert.Equal("p", Assert.Throws<ArgumentNullException>(() => Core.Assumes.NotNull<string>(null, "p")).ParamName);

            // Null and empty strings both give ArgumentOutOfRangeException rather than
            // ArgumentNullException, and the message must carry the reason text.
            foreach (var value in new[] { null, "" })
            {
                Assert.Contains("why", Assert.Throws<ArgumentOutOfRangeException>(() => WindowsAzure.Assumes.NotNullOrEmpty(value, "p", "why")).Message);
                Assert.Contains("why", Assert.Throws<ArgumentOutOfRangeException>(() => Core.Assumes.NotNullOrEmpty(value, "p", "why")).Message);
            }

            WindowsAzure.Assumes.NotNullOrEmpty("x", "p", "why");
            Core.Assumes.NotNullOrEmpty("x", "p", "why");
        }

        [Fact]
        public void ToEnumParsesTheTextOfAnyValue()
        {
            Assert.Equal(TraceLevel.Warning, "Warning".ToEnum<TraceLevel>());
            // Numeric text works too: "2" is the value of TraceLevel.Warning.
            Assert.Equal(TraceLevel.Warning, "2".ToEnum<TraceLevel>());
            // Conversion goes by name, not by number. SourceLevels.Error has the value 3, which is
            // TraceLevel.Info, yet the expected result is TraceLevel.Error.
            Assert.Equal(TraceLevel.Error, SourceLevels.Error.ToEnum<TraceLevel>());
            Assert.Throws<ArgumentNullException>(() => ((object)null).ToEnum<TraceLevel>());
            Assert.Throws<ArgumentException>(() => "Loud".ToEnum<TraceLevel>());
        }

        [Fact]
        public void NotEquatableTellsWhetherNullsDecide()
        {
            bool result;

            // True means the nulls alone decide equality, and result then holds the answer. Two
            // non-null values give false, and their comparison is left to the caller.
            Assert.True(ObjectEqualityHelpers.NotEquatable(null, null, out result));
            Assert.True(result);
            Assert.True(ObjectEqualityHelpers.NotEquatable("a", null, out result));
            Assert.False(result);
            Assert.True(ObjectEqualityHelpers.NotEquatable(null, "a", out result));
            Assert.False(result);
            Assert.False(ObjectEqualityHelpers.NotEquatable("a", "b", out result));
        }

        [Fact]
        public void UriHelpers()
        {
            var container = new Uri("http://host/account/");

            Assert.Equal(new Uri("http://host/account/c/b.vhd"), container.Append("/c/b.vhd"));
            Assert.Equal(new Uri("http://host/account/c"), new Uri("http://host/account").Append("c"));
            // An empty path must return the very same Uri instance, not an equal copy.
            Assert.Same(container, container.Append(""));

            Assert.Equal("c/b.vhd", new Uri("http://host/account/c/b.vhd").GetFileName(container));
            Assert.Equal("c/b.vhd", new Uri("http://host/c/b.vhd").GetFileName(new Uri("http://host/")));
            // Only the leading container part is removed, so an inner account segment is kept in
            // the result.
            Assert.Equal("x/account/b.vhd", new Uri("http://host/account/x/account/b.vhd").GetFileName(container));
            Assert.Throws<ArgumentNullException>(() => ((Uri)null).GetFileName(container));

            var key = new Uri("http://host/a b?x=1").ExtractUniqueUrlSafeKeyFromUri();
            Assert.DoesNotContain("%", key);
            // The expected key reads as the URL-encoded absolute URI with each % replaced by A.
            // The space is already %20 in the URI, and its % is encoded again as %25, giving
            // A2520; the colon gives A3a.
            Assert.Equal("httpA3aA2fA2fhostA2faA2520bA3fxA3d1", key);
            Assert.Throws<ArgumentNullException>(() => ((Uri)null).ExtractUniqueUrlSafeKeyFromUri());
        }
    }
}
