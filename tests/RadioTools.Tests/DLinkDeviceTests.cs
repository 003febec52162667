using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Core.DLink;
using JALVATRA.RadioTools.Devices;
using Xunit;

namespace RadioTools.Tests
{
    /// <summary>
    /// Runs against a radio script on loopback in which unit 1 holds register 104 and a read-only
    /// register 106.
    /// </summary>
    public class DLinkDeviceTests
    {
        /// <summary>
        /// The port is read back from the output after "LISTENING" instead of being fixed, so each
        /// test gets its own radio.
        /// </summary>
        private static StandIn StartRadio()
        {
            return new StandIn("python3", "stubs/dlink/dlink_radio.py --port 0 --set 1:104=0012D687 --set 1:106=00AB:ro", "LISTENING");
        }

        [Fact]
        public void GetAndPutReachTheUnitsRegisters()
        {
            using (var radio = StartRadio())
            using (var dlink = DLinkDevice.Connect("127.0.0.1", radio.Port("LISTENING"), 1))
            {
                Assert.Equal("0012D687", dlink.GetValue(104));
                // Register 0x4FF is not preset, so the get below can only return what this put
                // wrote.
                Assert.True(dlink.Put(0x4FF, "0A0B"));
                DLinkMessage reply = dlink.Get(0x4FF);
                Assert.Equal(DLinkMessage.TYPE_SUCCESS, reply.MessageType);
                Assert.Equal(1, reply.UnitID);
                Assert.Equal("0A0B", reply.HexData);

                // A read-only register refuses the put.
                Assert.Throws<CommandRejectedException>(() => dlink.Put(106, "0001"));
                // With ThrowExceptions off, the same rejection comes back as false, and the stored
                // 00AB is left as it was.
                dlink.ThrowExceptions = false;
                Assert.False(dlink.Put(106, "0001"));
                Assert.Equal("00AB", dlink.GetValue(106));
            }
        }

        [Fact]
        public void NarrowbandPollYieldsEachRegisterAndStopsAfterTooManyTimeouts()
        {
            using (var radio = StartRadio())
            {
                using (var dlink = DLinkDevice.Connect("127.0.0.1", radio.Port("LISTENING"), 1))
                {
                    // 80 is obsolete and skipped; 107 is not held, so the unit answers with a failure.
                    var responses = NarrowbandHelper.Poll(dlink, new[] { 104, 80, 107, 104 }, NarrowbandHelper.PollOptions.None, 1, 2).ToList();
                    // The repeated 104 gets no response of its own: each register is reported
                    // once, in the order first asked.
                    Assert.Equal(new[] { 104, 107 }, responses.Select(r => r.RegisterNumber));
                    Assert.Null(responses[0].Error);
                    Assert.Equal("0012D687", responses[0].Messages.Single().HexData);
                    Assert.Equal(DLinkMessage.TYPE_FAILURE, responses[1].Messages.Single().MessageType);
                }
                // Unit 9 is not set in the radio, so every register times out.
                using (var absent = DLinkDevice.Connect("127.0.0.1", radio.Port("LISTENING"), 9))
                {
                    // ToList inside the lambda runs the enumeration there, so the error is raised
                    // within Assert.Throws. The type must be exactly Exception, not a subclass.
                    var error = Assert.Throws<Exception>(() => NarrowbandHelper.Poll(absent, new[] { 104, 105 }, NarrowbandHelper.PollOptions.None, 1, 2).ToList());
                    Assert.Contains("Too many registers failed", error.Message);
                }
            }
        }

        [Fact]
        public void SerialFormReachesTheRadioThroughAPty()
        {
            // The pty link goes in the temp directory so the serial form has a real device path to
            // open.
            string port = System.IO.Path.Combine(StandIn.TempDir(), "ttyDLINK0");
            using (var radio = StartRadio())
            using (new StandIn("socat", "-d -d pty,link=" + port + ",raw,echo=0 tcp:127.0.0.1:" + radio.Port("LISTENING"), "starting data transfer loop"))
            using (var dlink = DLinkDevice.Connect(port, 9600, Parity.None, 8, StopBits.One, 1))
            {
                Assert.Equal("0012D687", dlink.GetValue(104));
            }
        }
    }
}
