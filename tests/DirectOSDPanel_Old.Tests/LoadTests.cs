/*
 * Checks how the settings and preset replies fill the controls: combo indexes and slider values on
 * each tab, sections skipped by model, and the title-column limit that depends on the title's
 * length. It also covers values fixed during preset edit and a bad number that throws midway
 * through a load. The indexes are positions in the combos' item lists, so reordering items in the
 * markup changes them.
 */
using System.Windows.Controls;
using System.Xml;
using Xunit;

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>GetDirectOSDConfiguration and GetPresetEditConfiguration: the reply into the controls.</summary>
    public class LoadTests
    {
        /// <summary>
        /// Method names the page invokes; the stub's ScriptableObject.Invoke calls them only when
        /// they are marked [ScriptableMember].
        /// </summary>
        private const string Settings = "GetDirectOSDConfiguration";
        private const string Preset = "GetPresetEditConfiguration";

        [Fact]
        public void SettingsReplyFillsEveryTab()
        {
            Panel.Load("culture=en-US,model=SNP-5200", Settings, Replies.Settings());

            Assert.Equal(new[] { 9, 2, 1, 4, 2, 1, 2, 1, 2 }, new[]
            {
                Panel.Index("ssdrCombo_level"), Panel.Index("wbCombo_wbmode"), Panel.Index("HLCComboLevel"),
                Panel.Index("exposureTxt_IrisLevel"), Panel.Index("specialCombo_dn"), Panel.Index("OSDCombo_PTZPosDisplay"),
                Panel.Index("Focus_Mode_Combo"), Panel.Index("SpecialCombo_DIS"), Panel.Index("OSDCombo_DateNotation")
            });
            Assert.Equal(new[] { 40.0, 70, 12, 60, 13 }, new[]
            {
                Panel.Value("RedGainSilder"), Panel.Value("blTxt_BLCright"), Panel.Value("specialcamtitleXSlider"),
                Panel.Value("special_Color_Level"), Panel.Value("PTZPossliderY")
            });
            Assert.Equal("Gate 3", Panel.Find<TextBox>("specialinput_title").Text);
            // Maximum 42 here against 47 for an empty title in the next test shows that the
            // title's length lowers the column limit.
            Assert.Equal(42, Panel.Find<Slider>("specialcamtitleXSlider").Maximum);
        }

        [Fact]
        public void OtherModelShowsIrisLevelZeroAndSkipsTheZoomSections()
        {
            // This model leaves the zoom and IR controls and the iris level at index 0, while the
            // shutter combo still loads, at 2.
            Panel.Load("culture=en-US,model=SNB-5000", Settings, Replies.Settings());

            Assert.Equal(0, Panel.Index("exposureTxt_IrisLevel"));
            Assert.Equal(0, Panel.Index("SpecialCombo_DIS"));
            Assert.Equal(0, Panel.Index("Focus_Mode_Combo"));
            Assert.Equal(0, Panel.Index("IRSelect_Mode"));
            Assert.Equal(2, Panel.Index("exposureComboshutter_Mode"));
        }

        [Fact]
        public void AnEmptyTitleLetsTheTitleStartAtColumn47()
        {
            Panel.Load("culture=en-US,model=SNP-5200", Settings, Replies.Settings(Replies.Sections.Replace("Gate 3", "")));

            Assert.Equal(47, Panel.Find<Slider>("specialcamtitleXSlider").Maximum);
        }

        [Fact]
        public void AShorterTitleOnTheNextLoadKeepsTheStoredTitlePosition()
        {
            Silverlight.ScriptableObject panel = Panel.Load("culture=en-US,model=SNP-5200,presetIndex=3", Preset, Replies.Preset(0, 0, 100));
            // Position 45 is above the 42 limit left by Gate 3, and the slider clamps Value to
            // Maximum. So 45 sticks only if the load widens Maximum for the one-letter title
            // before setting Value. The same sequence is then repeated through the settings
            // method.
            string shorter = Replies.Sections.Replace("Gate 3", "G").Replace("<CamTitlePosX>12<", "<CamTitlePosX>45<");
            panel.SetProperty("_xmldata", Replies.Preset(0, 0, 100, shorter));
            panel.Invoke(Preset);
            Assert.Equal(45, Panel.Value("specialcamtitleXSlider"));

            panel.SetProperty("_xmldata", Replies.Settings());
            panel.Invoke(Settings);
            panel.SetProperty("_xmldata", Replies.Settings(shorter));
            panel.Invoke(Settings);
            Assert.Equal(45, Panel.Value("specialcamtitleXSlider"));
        }

        [Fact]
        public void PresetEditFixesZoomMagnificationAndTrackingAtOffAndDisablesThem()
        {
            Silverlight.ScriptableObject panel = Panel.Start("culture=en-US,model=SNP-5200,presetIndex=3");
            // Non-zero selections are made before loading, so the test sees the preset-edit load
            // force them back to 0.
            Panel.Find<ComboBox>("OSDCombo_PTZPosDisplay").SelectedIndex = 1;
            Panel.Find<ComboBox>("Focus_Zoom_Track_Combo").SelectedIndex = 1;
            panel.SetProperty("_xmldata", Replies.Settings());
            panel.Invoke(Settings);

            Assert.Equal(0, Panel.Index("OSDCombo_PTZPosDisplay"));
            Assert.False(Panel.Find<ComboBox>("OSDCombo_PTZPosDisplay").IsEnabled);
            Assert.Equal(0, Panel.Index("Focus_Zoom_Track_Combo"));
            Assert.False(Panel.Find<ComboBox>("Focus_Zoom_Track_Combo").IsEnabled);
            Assert.Equal(1, Panel.Index("SpecialCombo_DIS"));
            Assert.Equal(2, Panel.Index("Focus_Zoom_Speed_Combo"));
        }

        [Fact]
        public void OnlyAnIrModelReadsTheIrSection()
        {
            Panel.Load("culture=en-US,model=SNO-5080R", Settings, Replies.Settings());
            Assert.Equal(1, Panel.Index("IRSelect_Mode"));
            Assert.Equal(30, Panel.Value("IRSilder_Level"));

            // For the PTZ model the same reply leaves the IR controls at 0, so the ImageIR section
            // is read only for the IR model.
            Panel.Load("culture=en-US,model=SNP-5200", Settings, Replies.Settings());
            Assert.Equal(0, Panel.Index("IRSelect_Mode"));
            Assert.Equal(0, Panel.Value("IRSilder_Level"));
        }

        [Fact]
        public void ANonIntegerElementThrowsAndKeepsWhatWasFilledBeforeIt()
        {
            Silverlight.ScriptableObject panel = Panel.Start("culture=en-US,model=SNP-5200");
            panel.SetProperty("_xmldata", Replies.Settings(Replies.Sections.Replace("<Brightness>55<", "<Brightness>bright<")));

            // Brightness is made non-numeric, and the load throws XmlException. What was filled
            // before it stays: BLC right holds 70, while the shutter combo, which loads to 2 in a
            // full load, is still at 0.
            Assert.Throws<XmlException>(() => panel.Invoke(Settings));
            Assert.Equal(70, Panel.Value("blTxt_BLCright"));
            Assert.Equal(0, Panel.Index("exposureComboshutter_Mode"));
        }

        [Fact]
        public void PresetReplyFillsThePositionAndTheSettings()
        {
            Panel.Load("culture=en-US,model=SNP-5200,presetIndex=3", Preset, Replies.Preset(12345, -350, 1200));

            // The reply's pan 12345, tilt -350 and zoom 1200 show as 123, -3 and 12, each divided
            // by 100 with the fraction dropped toward zero.
            Assert.Equal(new[] { 123.0, -3, 12 }, new[]
            {
                Panel.Value("PTZCoorSlider_PANPOS"), Panel.Value("PTZCoorSlider_TILTPOS"), Panel.Value("PTZCoorSlider_ZOOMPOS")
            });
            Assert.Equal(new[] { 1, 1, 2, 1, 2 }, new[]
            {
                Panel.Index("ssdrCombo_OnOff"), Panel.Index("HLCComboLevel"), Panel.Index("specialCombo_dn"),
                Panel.Index("Focus_Zoom_Track_Combo"), Panel.Index("Focus_Mode_Combo")
            });
        }

        [Fact]
        public void PresetShowsSsdrLevelZeroAsOneAndAZoomUnder100AsOne()
        {
            Panel.Load("culture=en-US,model=SNP-5200,presetIndex=3", Preset,
                Replies.Preset(0, 0, 50, Replies.Sections.Replace("<Level>9<", "<Level>0<")));

            // In a preset, an SSDR level of 0 shows as index 1, and a zoom of 50, below 100, shows
            // as 1 rather than 0.
            Assert.Equal(1, Panel.Index("ssdrCombo_level"));
            Assert.Equal(1, Panel.Value("PTZCoorSlider_ZOOMPOS"));
        }
    }
}
