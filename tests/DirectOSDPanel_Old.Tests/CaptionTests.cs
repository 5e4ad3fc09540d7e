/*
 * Checks the captions the panel puts on its controls: the English and Chinese texts of the same
 * controls, sentence casing that keeps acronyms, and a tab caption shown only for the IR model.
 */
using Xunit;

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>SetText: the captions from Strings, by culture and model.</summary>
    public class CaptionTests
    {
        /// <summary>
        /// Reads six captions from text blocks and combo items in a fixed order, so the two
        /// cultures are compared position by position.
        /// </summary>
        private static object[] Captions()
        {
            return new object[]
            {
                Panel.Text("ssdrTbl_ssdr_Level"), Panel.Text("ssdrTbl_Drange"), Panel.Content("BLCombo_BLC"),
                Panel.Text("exposure_agcmode"), Panel.Content("specialCombo_BW"), Panel.Content("specialCombo_dwell_5SEC")
            };
        }

        [Fact]
        public void ChineseCultureTakesTheChineseCaptions()
        {
            Panel.Start("culture=en-US,model=SNP-5200");
            object[] english = Captions();
            // Captions is read again after each Start, so each array holds the texts of that
            // start's culture.
            Panel.Start("culture=zh-CN,model=SNP-5200");
            object[] chinese = Captions();

            Assert.Equal(new object[] { "Level", "Dynamic range", "BLC", "AGC mode", "B/W", "5 sec" }, english);
            Assert.Equal(new object[] { "SSDR 级别", "范围", "背光补偿", "AGC模式", "黑白", "5秒" }, chinese);
        }

        [Fact]
        public void CaptionsAreSentenceCasedAndKeepTheirAcronyms()
        {
            Panel.Start("culture=en-US,model=SNP-5200");

            Assert.Equal("White balance", Panel.Find<System.Windows.Controls.TabItem>("tab_wb").Header);
            Assert.Equal("Title position x", Panel.Text("specialinput_CamTitlePosX"));
            Assert.Equal("BLC level", Panel.Text("blTbl_BLClevel"));
            Assert.Equal("HLC", Panel.Content("BLCombo_HLC"));
            Assert.Equal("SSNR3 level", Panel.Text("exposure_SSNR3Level_Text"));
            // OSD Color keeps its capital C, an exception to sentence casing that the test pins.
            Assert.Equal("OSD Color", Panel.Text("OSDtxt_OSDcolor"));
            Assert.Equal("Camera ID No.", Panel.Text("OSDtxt_CameraID_Value"));

            // tab_IRMode is looked up only after starting an IR model.
            Panel.Start("culture=en-US,model=SNO-5080R");

            Assert.Equal("IR Mode", Panel.Find<System.Windows.Controls.TabItem>("tab_IRMode").Header);
        }
    }
}
