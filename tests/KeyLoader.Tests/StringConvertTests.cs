/*
 * Checks the StringConvert helpers that turn hex text, byte arrays and strings into one another,
 * including their handling of spaces, case, null, offsets and bad input. These tests use no
 * windows or files and so need no working folder.
 */
using System;
using System.Linq;
using Lanlara.SmartCard;
using Xunit;

namespace KeyLoader.Tests
{
    public class StringConvertTests
    {
        [Fact]
        public void ConvertsBetweenHexTextBytesAndStrings()
        {
            // Spaces around and between hex pairs are skipped and lower-case digits are read.
            Assert.Equal(new byte[] { 0x0A, 0x1B }, StringConvert.HexStringToByteArray(" 0A 1b "));
            // Bytes are read big-endian: 01 then 00 gives 1 × 256 + 0 = 256.
            Assert.Equal(256, StringConvert.HexStringToIntBigEndian("01 00"));
            Assert.Equal("0AFF", StringConvert.ByteArrayToHexString(new byte[] { 0x0A, 0xFF }));
            // Offset 1 with count 1 takes only the second byte.
            Assert.Equal("FF", StringConvert.ByteArrayToHexString(new byte[] { 0x0A, 0xFF }, 1, 1));
            Assert.Equal("", StringConvert.ByteArrayToHexString(null));
            Assert.Equal(new byte[] { 0x02, 0x41, 0x16 }, StringConvert.StringToByteArray("\u0002A\u0416"));
            Assert.Equal("\u0002A", StringConvert.ByteArrayToString(new byte[] { 0x02, 0x41 }));
            Assert.Equal("B", StringConvert.ByteArrayToString(new byte[] { 0x41, 0x42 }, 1, 1));
        }

        [Fact]
        public void ParsesZeroEndedCodePage1251Strings()
        {
            byte[] data = { 0x41, 0x42, 0, 0xCA, 0xEB, 0xFE, 0xF7, 0, 0, 0x43, 0 };

            // Each string ends at a zero byte; the empty string from the double zero ends the
            // list, so the string after it is not returned.
            Assert.Equal(new[] { "AB", "Ключ" }, StringConvert.ParseCMultStringUtf8(data).Cast<string>());
        }

        [Fact]
        public void RefusesOddHexTextAndARangeOutsideTheArray()
        {
            // Odd-length hex text and an offset plus count past the array end are both refused.
            Assert.Throws<FormatException>(() => StringConvert.HexStringToByteArray("ABC"));
            Assert.Throws<ArgumentOutOfRangeException>(() => StringConvert.ByteArrayToHexString(new byte[2], 1, 2));
        }
    }
}
