/*
 * Checks FileReadAndWrite's paired writers and readers by a round trip through temp files, and
 * checks the string extension helpers against fixed inputs and expected results, including the
 * fallback defaults.
 */
using System.IO;
using System.Linq;
using PrintSystem.AppCode;
using PrintSystem.AppCode.Utilities;
using Xunit;

namespace PrintSystem.Tests
{
    public class FileAndExtensionTests
    {
        /// <summary>
        /// Mixing Chinese and ASCII text means a round trip only passes if the writer and the
        /// reader use the same encoding.
        /// </summary>
        static readonly string Text = string.Concat(Enumerable.Repeat("北京-上海 CA1831 行程单 itinerary receipt; ", 6));

        [Fact]
        public void EachFilePairGivesBackTheWholeText()
        {
            string path = Path.Combine(Path.GetTempPath(), "printsystem_filestream.txt");
            FileReadAndWrite.FileStreamWriteFile(Text, path);
            Assert.Equal(Text, FileReadAndWrite.FileStreamReadFile(path));

            path = Path.Combine(Path.GetTempPath(), "printsystem_streamwriter.txt");
            FileReadAndWrite.StreamWriterWriteFile(Text, path);
            Assert.Equal(Text, FileReadAndWrite.StreamReaderReadFile(path));

            // A missing file reads as "" rather than throwing.
            Assert.Equal("", FileReadAndWrite.StreamReaderReadFile(Path.Combine(Path.GetTempPath(), "printsystem_missing.txt")));
        }

        [Fact]
        public void ConversionsGiveTheValueOrTheDefault()
        {
            // The length is counted after trimming, so "  abc " gives 3, and null gives 0 instead
            // of throwing.
            Assert.Equal(3, "  abc ".TrimLength());
            Assert.Equal(0, ((string)null).TrimLength());
            Assert.Equal("x", "".ToStringValue("x"));
            Assert.Equal("a", "a".ToStringValue("x"));
            Assert.Equal(12, "12".ToInteger());
            // Text that does not parse gives the default, which is 0 unless one is passed, as with
            // -1 here.
            Assert.Equal(0, "12a".ToInteger());
            Assert.Equal(-1, "12a".ToInteger(-1));
            Assert.Equal(1.5, "1.5".ToDouble());
            Assert.Equal(2.5, "x".ToDouble(2.5));
            Assert.Equal(1390.00m, "1390.00".ToDecimal());
            Assert.Equal(7m, "x".ToDecimal(7m));
            // Surrounding spaces are accepted, but "yes" is not a boolean word and gives false.
            Assert.True(" True ".ToBoolen());
            Assert.False("yes".ToBoolen());
        }

        [Fact]
        public void IsIntegerAcceptsZeroAndRefusesText()
        {
            Assert.True("0".IsInteger());
            Assert.True("-42".IsInteger());
            Assert.False("4.2".IsInteger());
        }

        [Fact]
        public void CountingAndIndexingHelpers()
        {
            Assert.Equal("b", "a|b|c".ValueOfIndex('|', 1));
            // An index past the last part gives "", while an empty source gives the supplied
            // default.
            Assert.Equal("", "a|b|c".ValueOfIndex('|', 3));
            Assert.Equal("none", "".ValueOfIndex('|', 0, "none"));
            Assert.Equal(4, "北京-上海 ".FixedLength());
            Assert.Equal(1, "ab中".CountOfChineseLetter());
        }

        [Fact]
        public void GbkHexRoundTrip()
        {
            // Each character becomes its GBK bytes in upper-case hex: 中 is the two bytes D6 D0,
            // and A and 1 are one byte each, 41 and 31. Text that is not hex, such as "ZZ",
            // decodes to "".
            Assert.Equal("D6D04131", "中A1".encodeHexStr());
            Assert.Equal("中A1", "D6D04131".decodeHexStr());
            Assert.Equal("", "ZZ".decodeHexStr());
        }

        [Fact]
        public void TripStatusChoicesAreAllAndTheThreeStatuses()
        {
            // Both sides are sorted, because the order of Hashtable keys is not defined.
            var choices = AppConstant.GetTripStatusHashTable().Keys.Cast<string>().OrderBy(k => k);
            Assert.Equal(new[] { "全部", AppConstant.PrintTripStatus_NO, AppConstant.PrintTripStatus_YES, AppConstant.PrintTripStatus_TOVOID }.OrderBy(k => k), choices);
        }
    }
}
