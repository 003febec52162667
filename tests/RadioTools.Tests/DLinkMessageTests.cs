using JALVATRA.RadioTools.Core.DLink;
using Xunit;

namespace RadioTools.Tests
{
    public class DLinkMessageTests
    {
        [Fact]
        public void GetFrameCarriesUnitAndLongRegisterAndParsesBack()
        {
            string frame = DLinkMessage.CreateGet(1, 0x4FF);
            // Register 0x4FF needs three hex digits, and the expected text is the whole frame, so
            // any change to field widths shows up here.
            Assert.Equal("G04000184FFOK", frame);

            DLinkMessage reply = DLinkMessage.Parse("R0600018" + "4FF" + "ABCD");
            Assert.Equal(DLinkMessage.TYPE_SUCCESS, reply.MessageType);
            Assert.Equal(1, reply.UnitID);
            Assert.Equal(0x4FF, reply.Register);
            Assert.Equal("ABCD", reply.HexData);
            Assert.True(reply.IsActive);

            // A signal frame has no data part; its last two digits parse as the register, 0x2A.
            DLinkMessage signal = DLinkMessage.Parse("S0400012A");
            Assert.Equal(DLinkMessage.TYPE_SIGNAL, signal.MessageType);
            Assert.Equal(0x2A, signal.Register);
        }

        [Fact]
        public void ShortOrUnknownFramesAreRefused()
        {
            // A frame too short for its fields throws. With false as the second argument, an
            // unknown type letter gives null instead.
            Assert.Throws<System.ArgumentException>(() => DLinkMessage.Parse("R0400"));
            Assert.Null(DLinkMessage.Parse("Z040001201234", false));
        }
    }
}
