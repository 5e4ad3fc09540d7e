/*
 * Checks which tabs and rows each model shows right after Start, with no reply loaded: PTZ, zoom,
 * IR and other models, one model that drops the iris and day/night rows, and preset edit. Rows
 * that move when others hide are checked by their exact margins, so moving them in the markup
 * means updating these numbers.
 */
using System.Windows;
using Xunit;

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>FocusTabVisibility: which tabs and rows each model shows.</summary>
    public class LayoutTests
    {
        /// <summary>
        /// The named element must be a FrameworkElement, since Margin is read from it.
        /// </summary>
        private static Thickness Margin(string name) => Panel.Find<FrameworkElement>(name).Margin;

        [Fact]
        public void PtzModelShowsFocusAndOsdTabsWithoutTheCameraIdNumber()
        {
            Panel.Start("culture=en-US,model=SNP-5200");

            // Several names are combined with && and || so one assertion covers a group, but a
            // failure then does not say which name was wrong.
            Assert.True(Panel.Shown("tab_Add5190") && Panel.Shown("tab_OSD") && Panel.Shown("tab_OSDinChina"));
            Assert.True(Panel.Shown("IRISArea") && Panel.Shown("AGCValArea") && Panel.Shown("SPECIAL_TITLEArea"));
            Assert.False(Panel.Shown("CAMIDIndexArea"));
            Assert.False(Panel.Shown("tab_PTZCoor") || Panel.Shown("tab_IRMode"));
        }

        [Fact]
        public void ZoomModelAlsoShowsTheCameraIdNumber()
        {
            Panel.Start("culture=en-US,model=SNZ-5190");

            Assert.True(Panel.Shown("tab_Add5190") && Panel.Shown("tab_OSD") && Panel.Shown("CAMIDIndexArea"));
        }

        [Fact]
        public void IrModelShowsTheIrTabInsteadOfTheOsdTab()
        {
            Panel.Start("culture=en-US,model=SNO-5080R");

            Assert.True(Panel.Shown("tab_IRMode"));
            Assert.False(Panel.Shown("tab_OSD") || Panel.Shown("tab_Add5190") || Panel.Shown("CAMIDIndexArea"));
        }

        [Fact]
        public void OtherModelHidesTheZoomRowsAndMovesTheAgcRowUp()
        {
            Panel.Start("culture=en-US,model=SNB-5000");

            Assert.False(Panel.Shown("tab_Add5190") || Panel.Shown("tab_OSDinChina") || Panel.Shown("SpecialCombo_DIS"));
            Assert.False(Panel.Shown("IRISArea") || Panel.Shown("AGCValArea") || Panel.Shown("exposureCombo_AGC_MANUAL"));
            Assert.True(Panel.Shown("exposureCombo_iris") && Panel.Shown("SPECIAL_DNArea"));
            // With the zoom rows hidden, the AGC label and its combo take these exact margins.
            Assert.Equal(new Thickness(11, 254, 0, 0), Margin("exposure_agcmode"));
            Assert.Equal(new Thickness(37, 252, 190, 0), Margin("exposureComboAGC_Mode"));
        }

        [Fact]
        public void Snv5010LosesTheIrisAndDayNightRowsAndClosesTheGaps()
        {
            Panel.Start("culture=en-US,model=SNV-5010");

            Assert.False(Panel.Shown("exposureTbl_iris") || Panel.Shown("exposureCombo_iris"));
            Assert.False(Panel.Shown("specialCombo_dn") || Panel.Shown("SPECIAL_DNArea"));
            Assert.Equal(new Thickness(12, 225, 0, 0), Margin("exposure_agcmode"));
            // With the iris and day/night rows gone, the sharpness and title areas take these
            // margins, so the gaps close.
            Assert.Equal(new Thickness(11, 14, 33, 213), Margin("SharpnessArea"));
            Assert.Equal(new Thickness(12, 165, 32, 76), Margin("SPECIAL_TITLEArea"));
        }

        [Fact]
        public void PresetEditShowsThePtzPositionInsteadOfTitleAndLensRows()
        {
            // presetIndex=3 puts the panel in preset edit: the PTZ position tab appears, and the
            // OSD tabs, the title row and the lens rows hide.
            Panel.Start("culture=en-US,model=SNP-5200,presetIndex=3");

            Assert.True(Panel.Shown("tab_PTZCoor") && Panel.Shown("tab_Add5190"));
            Assert.False(Panel.Shown("tab_OSD") || Panel.Shown("tab_OSDinChina") || Panel.Shown("SPECIAL_TITLEArea"));
            Assert.False(Panel.Shown("Focus_Init_Lens_Combo") || Panel.Shown("Zoom_POS_INIT_Area") || Panel.Shown("Focus_Zoom_Track_Combo"));
        }
    }
}
