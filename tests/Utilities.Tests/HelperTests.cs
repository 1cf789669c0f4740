/*
 * Unit tests for the Utilities helpers: number and hex parsing, byte conversion, wildcard and
 * regex matching, sequence diffs, Range, compression, process launching, relative paths, hash
 * tables keyed by equal-hash values, string replace, Internet checksums, interface lookup and
 * object printing. Each fact builds its own inputs and shares no state with the others. The
 * assembly-level attribute turns off parallel test execution for the whole assembly, so the facts
 * that launch "echo", "sleep" and "seq" never run at the same time as other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utilities;
using Xunit;

// ProgramLauncher starts processes, which under Mono must not overlap other tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Utilities.Tests
{
    public class HelperTests
    {
        [Fact]
        public void Util_ParsesNumbersAndHex()
        {
            // With the hex flag, "1F" = 16 + 15 = 31. Blank text parses to 0, and 300 outside the
            // 0..255 bounds is a FormatException, not an overflow.
            Assert.Equal(31UL, util.Parse("1F", true));
            Assert.Equal(0UL, util.Parse("  ", false));
            Assert.Throws<FormatException>(() => util.Parse("300", false, 0, 255));

            // The digit count follows the type size at two per byte: four for ushort and two for
            // byte.
            Assert.Equal("0x000A", util.ToHexString((ushort)10));
            Assert.Equal("0x0A", util.ToHexString((byte)10));
            // A 3-byte type prints six digits.
            Assert.Equal("0x00000A", util.ToHexString(new UInt24(10)));
            Assert.Equal(new UInt24(0xABCDEF), util.FromHexString<UInt24>("0xABCDEF"));
            // 0x1FF = 511 does not fit a byte, whose maximum is 255.
            Assert.Throws<OverflowException>(() => util.FromHexString<byte>("0x1FF"));
            // Both arrays read as 0xFFFFFFFE, once big-endian and once little-endian. As an int
            // that is -2, and as a uint it is uint.MaxValue - 1.
            Assert.Equal(-2, util.ByteToValueType<int>(new byte[] { 0xFF, 0xFF, 0xFF, 0xFE }, Endianness.Big));
            Assert.Equal(uint.MaxValue - 1, util.ByteToValueType<uint>(new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }, Endianness.Little));

            // The colon separator is skipped and case is ignored. An odd digit count such as "ABC"
            // fills the last byte's low nibble with 0, giving AB C0.
            Assert.Equal(new byte[] { 0xAB, 0xCD }, "ab:CD".StringToByteArray());
            Assert.Equal(new byte[] { 0xAB, 0xC0 }, util.StringToByteArray("ABC"));
            Assert.Equal(IpAddress.Parse("10.1.2.3"), util.Parse<IpAddress>("10.1.2.3"));
            // A three-part address does not parse, so TryParse returns null.
            Assert.Null(util.TryParse<IpAddress>("10.1.2"));

            Assert.True(util.WildcardCompare("log?.t*", "log1.txt"));
            // "?" matches exactly one character, and "log12" has two before the dot.
            Assert.False(util.WildcardCompare("log?.t*", "log12.txt"));
        }

        [Fact]
        public void Diff_FindsTheChangedRun()
        {
            var a = new[] { "a", "b", "c" };
            var b = new[] { "a", "x", "c" };
            // Replacing "b" with "x" is one change at index 1 of both arrays: one item deleted
            // from a and one inserted from b.
            var d = new Diff<string>().FindDifferences(a, b).Single();
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { d.StartA, d.StartB, d.DeletedA, d.InsertedB });

            var log = new List<string>();
            // The callbacks are for equal pairs, insertions and deletions. The log shows the
            // deletion reported before the insertion at the same position.
            new Diff<string>().ProcessDifferences(a, b, (l, r) => log.Add(l + "=" + r), i => log.Add("+" + i), del => log.Add("-" + del));
            Assert.Equal(new[] { "a=a", "-b", "+x", "c=c" }, log);
        }

        [Fact]
        public void Range_EndIsExclusiveAndEqualityByValue()
        {
            // Range takes a start and a length, so End = 3 + 2 = 5, one past the last element.
            var r = new Range(3, 2);
            Assert.Equal(5, r.End);
            Assert.True(r.Equals(new Range(3, 2)));
            Assert.False(r.Equals(new Range(3, 3)));
        }

        [Fact]
        public void Zip_RoundTripsText()
        {
            // 50 repeats of an 11-character string give 550 characters. The "ü" makes the round
            // trip depend on the text encoding.
            string text = string.Concat(Enumerable.Repeat("Selvorio ü ", 50));
            byte[] packed = Zip.CompressString(text);
            Assert.True(packed.Length < text.Length);
            Assert.Equal(text, Zip.DecompressString(packed));
        }

        [Fact]
        public void RegularExpression_MatchesAndWildcards()
        {
            // GetMatchedStrings returns the first group of each match. GetMatchedSubStrings
            // returns every group of one match.
            Assert.Equal(new[] { "1", "22", "333" }, RegularExpression.GetMatchedStrings("a1 b22 c333", @"[a-z](\d+)"));
            Assert.Equal(new[] { "ab", "12" }, RegularExpression.GetMatchedSubStrings("x=ab:12", @"(\w+):(\d+)"));
            // "*" becomes the lazy ".*?" and "." is escaped, so "log2024_txt" fails on the literal
            // dot.
            Assert.Equal(@"log.*?\.txt", RegularExpression.AdaptWindowsPattern("log*.txt"));
            Assert.True(RegularExpression.IsMatched("log2024.txt", RegularExpression.AdaptWindowsPattern("log*.txt")));
            Assert.False(RegularExpression.IsMatched("log2024_txt", RegularExpression.AdaptWindowsPattern("log*.txt")));
        }

        [Fact]
        public void ProgramLauncher_CapturesOutputAndEnforcesTheTimeLimit()
        {
            string sent = null;
            // The capture flag makes the same text go to the callback and come back as the return
            // value. The last argument is the limit in seconds, as the exception text below shows.
            string output = ProgramLauncher.LaunchApplication("echo", "hello bench", true, s => sent = s, 10);
            Assert.Equal("hello bench", output.Trim());
            Assert.Equal(output, sent);

            var e = Assert.Throws<Exception>(() => ProgramLauncher.LaunchApplication("sleep", "5", false, null, 1));
            Assert.Contains("failed to exit in 1 seconds", e.Message);
        }

        [Fact]
        public void ProgramLauncher_ReadsOutputLargerThanThePipeBuffer()
        {
            // "seq 1 100000" writes 588,895 bytes. If that output were not drained while the child
            // runs, the child would block on a full pipe and run into the 5-second limit.
            string output = ProgramLauncher.LaunchApplication("seq", "1 100000", false, null, 5);
            Assert.EndsWith("\n100000", output.TrimEnd());
        }

        [Fact]
        public void GetRelativePath_HandlesSiblingFoldersAndRelativeNames()
        {
            string root = Path.GetTempPath();
            char sep = Path.DirectorySeparatorChar;
            // Going from a/b to a/bc/x.txt needs "..", which shows "b" is not treated as a prefix
            // of "bc". A plain relative name stays unchanged.
            Assert.Equal(".." + sep + "bc" + sep + "x.txt", util.GetRelativePath(Path.Combine(root, "a", "bc", "x.txt"), Path.Combine(root, "a", "b")));
            Assert.Equal("x.txt", util.GetRelativePath("x.txt", Directory.GetCurrentDirectory()));
        }

        [Fact]
        public void ListHashTables_KeysWithEqualHashCodesKeepTheirOwnEntries()
        {
            // 0L and -1L have the same hash code.
            var table = new ListHashTable<long, string>();
            // long.GetHashCode XORs the two 32-bit halves. That gives 0 ^ 0 = 0 for 0L and
            // 0xFFFFFFFF ^ 0xFFFFFFFF = 0 for -1L, so removing -1 must leave 0's entry intact.
            table[0] = "zero";
            table[-1] = "minus one";
            table.Remove(-1);
            Assert.Equal("zero", table[0]);
            Assert.False(table.ContainsKey(-1));

            // The non-generic table keys on boxed longs and must also hold two separate entries.
            var plain = new ListHashTable();
            plain[0L] = "zero";
            plain[-1L] = "minus one";
            Assert.Equal(2, plain.Count);
            Assert.Equal("zero", plain[0L]);
        }

        [Fact]
        public void Replace_OverlappingNeedleIsReplacedOnce()
        {
            // Scanning from the left, "aa" at index 0 is replaced and the remaining "a" is kept.
            // The overlapping match at index 1 is not replaced.
            Assert.Equal("ba", ExtensionsString.ExtensionsString.Replace("aaa", "aa", "b", StringComparison.Ordinal));
        }

        [Fact]
        public void Checksums_FollowRfc1071()
        {
            // A 20-byte IPv4 header with its checksum field zeroed; the right checksum is B861.
            byte[] header = "45000073000040004011 0000 C0A80001C0A800C7".StringToByteArray();
            Assert.Equal(0xB861, IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(header));
            // Bytes 10 and 11 are the checksum field. Once the computed value is written there,
            // summing the header again gives 0.
            header[10] = 0xB8; header[11] = 0x61;
            Assert.Equal(0, IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(header));
            // Odd length: the last byte is the high half of a word.
            Assert.Equal(0xFEFF, IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(new byte[] { 1 }));

            // Pseudo-header ::1 -> ::1, length 8, next header 58, then an echo request 80 00 ...:
            // 1 + 1 + 8 + 0x3A + 0x8000 = 0x8044, complemented 0x7FBB.
            ushort sum = IpV6HeaderChecksum.Calculate(Ipv6Address.Parse("::1"), Ipv6Address.Parse("::1"), 8, 58, new byte[] { 0x80, 0, 0, 0, 0, 0, 0, 0 });
            Assert.Equal(0x7FBB, sum);
        }

        [Fact]
        public void NetworkInterfaces_FindsTheLoopbackForALoopbackAddress()
        {
            // A loopback address is found on the loopback interface, which returns that same
            // address.
            Assert.Equal(IpAddress.Parse("127.0.0.1"), NetworkInterfaces.FindLocal(IpAddress.Parse("127.0.0.1")));
        }

        [Fact]
        public void ClassPrinter_PrintsMembersAndStopsAtBackReferences()
        {
            var node = new Node { Name = "n1", Size = 3 };
            node.Self = node;
            // Self points back to node, so it prints as just its type name instead of recursing.
            // Passing true gives the indented multi-line form, and lists print as bracketed items.
            Assert.Equal("Node { Name = n1, Size = 3, Self = Node }", ClassPrinter.WriteObject(node));
            Assert.Equal("Node" + Environment.NewLine + "  Name: n1" + Environment.NewLine + "  Size: 3" + Environment.NewLine + "  Self: Node",
                ClassPrinter.WriteObject(node, true));
            Assert.Equal("[1, 2]", ClassPrinter.WriteObject(new List<int> { 1, 2 }));
        }

        public class Node
        {
            public string Name { get; set; }
            public int Size { get; set; }
            public Node Self { get; set; }
            /// <summary>
            /// ToString hands the object to ClassPrinter, so printing a Node through ToString goes
            /// into the printer again.
            /// </summary>
            public override string ToString() { return ClassPrinter.WriteObject(this); }
        }
    }
}
