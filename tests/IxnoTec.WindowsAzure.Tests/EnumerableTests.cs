/*
 * Runs the same scenarios against two enumerable extension classes, aliased CoreEnumerable and
 * UtilsEnumerable, to pin down where they agree and where they differ. Utils ForEach defers its
 * action until the returned sequence is enumerated. Core ForEach acts at once and treats a null
 * source or action as a no-op. Both ToTypedEnumerable variants yield items until one has the wrong
 * type and then throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using CoreEnumerable = IxnoTec.WindowsAzure.Core.EnumerableExtensions;
using UtilsEnumerable = IxnoTec.WindowsAzure.Utils.EnumerableExtensions;

namespace IxnoTec.WindowsAzure.Tests
{
    public class EnumerableTests
    {
        [Fact]
        public void UtilsForEachIsLazyAndCoreForEachIsEager()
        {
            var seen = new List<int>();

            // No action has run yet; seen.Add is invoked only as ToArray pulls each item, which is
            // why seen is empty before that call and filled after it.
            IEnumerable<int> pending = UtilsEnumerable.ForEach(new[] { 1, 2 }, seen.Add);
            Assert.Empty(seen);
            Assert.Equal(new[] { 1, 2 }, pending.ToArray());
            Assert.Equal(new[] { 1, 2 }, seen);

            CoreEnumerable.ForEach(new[] { 3 }, seen.Add);
            Assert.Equal(new[] { 1, 2, 3 }, seen);

            // Neither a null source nor a null action throws; both calls do nothing, so the count
            // stays at 3.
            CoreEnumerable.ForEach<int>(null, seen.Add);
            CoreEnumerable.ForEach(new[] { 4 }, null);
            Assert.Equal(3, seen.Count);
        }

        [Fact]
        public void WrongTypedItemThrowsAfterTheItemsBeforeIt()
        {
            var items = new object[] { "a", 1 };

            // Each delegate is called inside the Throws lambda, so a lazy implementation's
            // iteration also happens there and its exception is caught.
            foreach (var typed in new Func<IEnumerable<string>>[] { () => UtilsEnumerable.ToTypedEnumerable<string>(items), () => CoreEnumerable.ToTypedEnumerable<string>(items) })
            {
                var yielded = new List<string>();
                // The cast is checked per item while iterating: "a" is yielded first, and only the
                // int at index 1 raises the exception.
                var e = Assert.Throws<ArgumentOutOfRangeException>(() => { foreach (var item in typed()) yielded.Add(item); });
                Assert.Equal(new[] { "a" }, yielded);
                Assert.Equal("enumerable", e.ParamName);
                Assert.Contains(typeof(int).FullName, e.Message);
                Assert.Contains(typeof(string).FullName, e.Message);
            }
        }

        [Fact]
        public void AnyStopsAtTheFirstMatch()
        {
            var items = new object[] { "a", "b", 1 };

            // "b" matches at index 1 before the int at index 2 is reached, so Any stops without
            // hitting a type error.
            Assert.True(UtilsEnumerable.EnumerableAny<string>(items, s => s == "b"));
            Assert.True(CoreEnumerable.EnumerableAny<string>(items, s => s == "b"));
            // A null predicate gives false instead of throwing.
            Assert.False(CoreEnumerable.EnumerableAny<string>(items, null));
            // A null source yields an empty sequence rather than throwing.
            Assert.Empty(UtilsEnumerable.ToTypedEnumerable<string>(null));
        }

        [Fact]
        public void ConvertMapsEachItem()
        {
            Assert.Equal(new[] { "1", "2" }, UtilsEnumerable.ConvertList(new[] { 1, 2 }, i => i.ToString()));
            Assert.Equal(new[] { "1", "2" }, CoreEnumerable.Convert(new[] { 1, 2 }, i => i.ToString()));
            // The null converter is rejected when Convert is called, without enumerating the
            // result.
            Assert.Throws<ArgumentNullException>(() => CoreEnumerable.Convert<int, string>(new[] { 1 }, null));
        }
    }
}
