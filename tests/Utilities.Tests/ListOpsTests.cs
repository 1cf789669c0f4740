using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Utilities;
using Xunit;

namespace Utilities.Tests
{
    public class ListOpsTests
    {
        /// <summary>
        /// A list that refuses Clear, as lists with a minimum size do.
        /// </summary>
        class NoClearList<T> : Collection<T>
        {
            protected override void ClearItems() { throw new InvalidOperationException("no clear"); }
        }

        [Fact]
        public void SetEntries_OverwritesInPlaceWithoutClearing()
        {
            int[] fixedSize = { 1, 2, 3 };
            // An array has a fixed size, so same-length input must be overwritten in place.
            ListOps.SetEntries(fixedSize, new[] { 7, 8, 9 });
            Assert.Equal(new[] { 7, 8, 9 }, fixedSize);

            var list = new NoClearList<int> { 1, 2, 3 };
            // Shrinking must remove trailing items, since Clear throws here.
            list.SetEntries(new[] { 5 });
            Assert.Equal(new[] { 5 }, list);
            list.SetEntries(new[] { 5, 6, 7, 8 });
            Assert.Equal(new[] { 5, 6, 7, 8 }, list);
            // Entries taken from the list itself.
            list.SetEntries(list.Reverse());
            Assert.Equal(new[] { 8, 7, 6, 5 }, list);
        }

        [Fact]
        public void Clone_CopiesTheListAndClonesElements()
        {
            IList<IpAddress> src = new List<IpAddress> { new IpAddress(1), new IpAddress(2) };
            IList<IpAddress> copy = src.Clone();
            Assert.Equal(src, copy);
            // Elements are cloned, not shared, so changing the copy leaves the source at 1.
            Assert.False(ReferenceEquals(src[0], copy[0]));
            copy[0].Address = 9;
            Assert.Equal(1u, src[0].Address);

            IList<byte> bytes = new byte[] { 1, 2 };
            // An array input yields an array back.
            Assert.IsType<byte[]>(ListOps.Clone(bytes));
        }

        [Fact]
        public void GroupingSearchAndComparisonHelpers()
        {
            var groups = Enumerable.Range(0, 20).SplitIntoGroups(16).ToList();
            // 20 items in groups of 16 give one full group and a remainder of 4.
            Assert.Equal(new[] { 16, 4 }, groups.Select(g => g.Count()));
            Assert.Equal(2, new[] { "a", "b", "c" }.FindIndex(s => s == "c"));
            Assert.Equal(-1, new[] { "a" }.FindIndex(s => s == "z"));

            Assert.True(ListOps.UnorderedEquals(new[] { 1, 2, 2 }, new[] { 2, 1, 2 }));
            // Counts matter, not just membership.
            Assert.False(ListOps.UnorderedEquals(new[] { 1, 2, 2 }, new[] { 1, 1, 2 }));

            var l = new List<int> { 2 };
            ListOps.AddFirst(l, 1);
            ListOps.AddRange(l, new[] { 3 });
            Assert.Equal(new[] { 1, 2, 3 }, l);
            // For arrays, AddRange returns a new array.
            Assert.Equal(new byte[] { 1, 2, 3 }, new byte[] { 1 }.AddRange(new byte[] { 2, 3 }));
        }
    }
}
