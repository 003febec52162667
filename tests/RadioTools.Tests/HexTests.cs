using System;
using JALVATRA.RadioTools.Utilities;
using Xunit;

namespace RadioTools.Tests
{
    public class HexTests
    {
        [Fact]
        public void ValuesConvertToRadioHexAndBack()
        {
            Assert.Equal("00FF", Hex.ConvertIntToHex(255, 2));
            // With a length of one byte, -1 keeps only its low byte.
            Assert.Equal("FF", Hex.ConvertIntToHex(-1, 1));
            Assert.Equal(0x4FF, Hex.ConvertToInt("04FF"));
            Assert.Equal("C0A80001", Hex.ConvertIpAddressToHex("192.168.0.1"));
            Assert.Equal("192.168.0.1", Hex.ConvertToIpAddress("C0A80001"));
            Assert.Equal("4F4B", Hex.ConvertStringToHex("OK"));
            // The trailing zero bytes are dropped from the text.
            Assert.Equal("OK", Hex.ConvertToString("4F4B0000"));
            // 10f as an IEEE 754 single, most significant byte first.
            Assert.Equal("41200000", Hex.ConvertFloatToHex(10f));
            Assert.Equal(10f, Hex.ConvertToFloat("41200000"));
        }

        [Fact]
        public void TextThatIsNotHexIsRefused()
        {
            // An odd number of digits is refused.
            Assert.Throws<FormatException>(() => Hex.ConvertToBytes("ABC"));
            Assert.Throws<FormatException>(() => Hex.ConvertToInt64("G1"));
            // An address of only two parts is refused.
            Assert.Throws<FormatException>(() => Hex.ConvertIpAddressToHex("10.1"));
        }
    }
}
