/*
 * Checks CalMinMaxBLC's limit for each BLC edge after the settings reply has set the edges,
 * including mixed-case arguments, an unknown direction giving 0 and a negative edge giving -1.
 */
using Xunit;

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>CalMinMaxBLC: the limits of one BLC edge from the opposite edge.</summary>
    public class BlcTests
    {
        // The reply's edges: top 10, bottom 55, left 15, right 70.
        [Theory]
        [InlineData("top", "max", 35)]
        [InlineData("Top", "MIN", 0)]
        [InlineData("BOTTOM", "Max", 70)]
        [InlineData("bottom", "min", 30)]
        [InlineData("Left", "MAX", 50)]
        [InlineData("left", "Min", 10)]
        [InlineData("RIGHT", "max", 75)]
        [InlineData("right", "anything", 35)]
        [InlineData("centre", "max", 0)]
        public void EdgeLimitsFollowTheOppositeEdge(string direction, string maxOrMin, int limit)
        {
            Panel.Load("culture=en-US,model=SNP-5200", "GetDirectOSDConfiguration", Replies.Settings());

            // The expected values are the opposite edge moved 20 toward this one (top max
            // 55-20=35, right min 15+20=35) or a fixed end. Any maxOrMin that is not max gives the
            // min.
            Assert.Equal(limit, Panel.Page.CalMinMaxBLC(direction, maxOrMin));
        }

        [Fact]
        public void ANegativeEdgeGivesMinusOne()
        {
            Panel.Start("culture=en-US,model=SNP-5200");
            System.Windows.Controls.Slider left = Panel.Find<System.Windows.Controls.Slider>("blTxt_BLCleft");
            // Minimum must drop first, because RangeBase clamps Value into [Minimum, Maximum]; set
            // first, the -1 would be clamped up to the slider's minimum.
            left.Minimum = -10;
            left.Value = -1;

            Assert.Equal(-1, Panel.Page.CalMinMaxBLC("Top", "Max"));
        }
    }
}
