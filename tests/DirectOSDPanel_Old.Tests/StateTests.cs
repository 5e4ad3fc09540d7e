/*
 * Calls the panel's STATE and STATEWRITE script methods and compares the exact lines they write.
 * The listener is attached only after Start, so any output written during startup is not captured.
 */
using Xunit;

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>STATE and STATEWRITE: the page's state notices, in the debug output.</summary>
    public class StateTests
    {
        [Fact]
        public void StateNoticesAreWrittenToTheDebugOutput()
        {
            Silverlight.ScriptableObject panel = Panel.Start("culture=en-US,model=SNP-5200");
            using DebugOutput output = new DebugOutput();

            panel.Invoke("STATEWRITE", "connected");
            panel.Invoke("STATE", 1.0);

            Assert.Equal(new[] { "[STATEWRITE] : connected", "[STATE] : " + new string('1', 75) }, output.Lines);
        }

        [Fact]
        public void StateTwoCountsItsCallsAndAnUnlistedStateWritesTheFallback()
        {
            Silverlight.ScriptableObject panel = Panel.Start("culture=en-US,model=SNP-5200");
            using DebugOutput output = new DebugOutput();

            panel.Invoke("STATE", 2);
            panel.Invoke("STATE", 2);
            panel.Invoke("STATE", 5);

            // Each STATE 2 call writes the same 76-character prefix, followed by its running call
            // count, which is 1 and then 2 here.
            string two = "[STATE] : " + new string('2', 76) + "  : ";
            Assert.Equal(new[] { two + "1", two + "2", "[STATE] : " + new string('3', 79) }, output.Lines);
        }
    }
}
