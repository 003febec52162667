using JALVATRA.RadioTools.Core;
using Xunit;

namespace RadioTools.Tests
{
    public class EthernetRITests
    {
        [Fact]
        public void InputsAndRelaysAreNumberedFromOne()
        {
            // Inputs 1 and 3 high (lines 0 and 2).
            using (var module = new StandIn("python3", "stubs/ed588/ed588.py --port 0 --inputs 05", "LISTENING"))
            using (var ri = new EthernetRIDevice("127.0.0.1", module.Port("LISTENING")))
            {
                Assert.True(ri.GetInputState(1));
                Assert.False(ri.GetInputState(2));
                Assert.True(ri.GetInputState(3));
                // GetInputStates puts input 1 at index 0, so this array reads in the same 1-based
                // order as the calls above.
                Assert.Equal(new[] { true, false, true }, ri.GetInputStates());

                ri.SetRelayState(2, true);
                Assert.True(ri.GetRelayState(2));
                Assert.False(ri.GetRelayState(1));
                Assert.Equal(new[] { false, true, false }, ri.GetRelayStates());
                // Relay 2 is cleared again, so the test leaves every relay off.
                ri.SetRelayState(2, false);
                Assert.False(ri.GetRelayState(2));
            }
        }
    }
}
