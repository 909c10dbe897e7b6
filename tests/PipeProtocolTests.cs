/*
 * Checks that a MonitorCmd keeps every field through ToString and TryParse, and that TryParse
 * answers false with a null result for empty, blank and non-JSON text instead of throwing.
 */
using Monitor_Comm_Lib;
using Xunit;

namespace Program.Tests
{
    public class PipeProtocolTests
    {
        [Fact]
        public void MonitorCmdRoundTripsThroughItsTextAndRefusesWhatIsNotJson()
        {
            var sent = new MonitorCmd
            {
                Cmd = CMD_Order.Set,
                Action = CMD_Action.Modify,
                ItemID = 210,
                ItemValue = 42,
                ItemDataOrTemp = "0507",
            };

            Assert.True(MonitorCmd.TryParse(sent.ToString(), out var got));
            Assert.NotNull(got);
            Assert.Equal(CMD_Order.Set, got!.Cmd);
            Assert.Equal(CMD_Action.Modify, got.Action);
            Assert.Equal(210, got.ItemID);
            Assert.Equal(42, got.ItemValue);
            Assert.Equal("0507", got.ItemDataOrTemp);

            // Each case must give false and null; an exception would fail the test.
            foreach (var text in new[] { "", "   ", "not json" })
            {
                Assert.False(MonitorCmd.TryParse(text, out var none));
                Assert.Null(none);
            }
        }
    }
}
