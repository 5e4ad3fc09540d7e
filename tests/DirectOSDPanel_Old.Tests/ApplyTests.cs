/*
 * Checks the XML command the panel builds on Apply, after a reply has been loaded: which sections
 * appear, in what order, for each model and for preset edit. It also checks that loaded values
 * come back unchanged, how the culture picks DispLang, and that typed text is XML-escaped. Each
 * command is the string Panel.Apply returns, parsed with XElement.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>Apply, through the page's Apply button: the command the page's SetDirectOSDCommand reads.</summary>
    public class ApplyTests
    {
        /// <summary>
        /// Loads the settings reply through GetDirectOSDConfiguration with the given init
        /// parameters and parses the resulting command, so callers vary only the culture and the
        /// model.
        /// </summary>
        private static XElement ApplyAfterLoading(string initParams)
        {
            return XElement.Parse(Panel.Apply(Panel.Load(initParams, "GetDirectOSDConfiguration", Replies.Settings())));
        }

        /// <summary>
        /// Joins the names of the direct children in document order, so one string comparison
        /// checks both the set of sections and their order; nested elements are not listed.
        /// </summary>
        private static string Sections(XElement command)
        {
            return string.Join(" ", command.Elements().Select(element => element.Name.LocalName));
        }

        [Fact]
        public void ApplySendsBackTheSettingsTheReplyLoaded()
        {
            XElement command = ApplyAfterLoading("culture=en-US,model=SNP-5200");

            Assert.Equal("SetImageSetting", command.Name.LocalName);
            Assert.Equal("VideoSourceIndex ImageSSDR ImageWhiteBalance ImageBackLight ImageExposure ImageSpecial ImageFocus ImageOSD TestCmd", Sections(command));
            // The time fields and the display language are not the form's.
            string[] notFromTheForm = { "DispLang", "DispTime", "TimeFormat", "TimePosX", "TimePosY" };
            // Every field of every reply section, except ImageIR and the five listed fields, must
            // come back with the same text under the same section. The section and field names are
            // part of each compared string, so a failure names the field.
            foreach (XElement section in XElement.Parse(Replies.Settings()).Elements().Where(section => section.Name != "ImageIR"))
                foreach (XElement field in section.Elements().Where(field => !notFromTheForm.Contains(field.Name.LocalName)))
                    Assert.Equal(section.Name + "/" + field.Name + "=" + field.Value, section.Name + "/" + field.Name + "=" + command.Element(section.Name).Element(field.Name).Value);
        }

        [Fact]
        public void PresetEditSendsTheIndexThePositionAndTheSettingsInSetPTZPresetAttr()
        {
            Silverlight.ScriptableObject panel = Panel.Load("culture=en-US,model=SNP-5200,presetIndex=7", "GetPresetEditConfiguration", Replies.Preset(12345, -350, 1200));
            XElement command = XElement.Parse(Panel.Apply(panel));

            Assert.Equal("SetPTZPresetAttr", command.Name.LocalName);
            Assert.Equal("Index Position ImageSetting TestCmd", Sections(command));
            Assert.Equal("7", command.Element("Index").Value);
            // The reply's 12345, -350 and 1200 come back as 12300, -300 and 1200. This matches the
            // sliders in LoadTests holding 123, -3 and 12, each times 100.
            Assert.Equal("12300 0 -300 0 1200 0 100 0", string.Join(" ", command.Element("Position").Elements().Select(field => field.Value)));
            Assert.Equal("ImageSSDR ImageWhiteBalance ImageBackLight ImageExposure ImageSpecial ImageFocus ImageOSD", Sections(command.Element("ImageSetting")));
        }

        /// <summary>
        /// zh-CN gives DispLang 2, and a culture the panel does not know falls back to 0.
        /// </summary>
        [Theory]
        [InlineData("zh-CN", "2")]
        [InlineData("xx-XX", "0")]
        public void DisplayLanguageComesFromTheCulture(string culture, string dispLang)
        {
            XElement command = ApplyAfterLoading("culture=" + culture + ",model=SNP-5200");

            Assert.Equal(dispLang, command.Element("ImageSpecial").Element("DispLang").Value);
        }

        /// <summary>
        /// An IR model gets ImageIR in place of ImageFocus and ImageOSD, and its ImageSpecial ends
        /// at ColorLevel; a zoom model ends ImageSpecial at DIS.
        /// </summary>
        [Theory]
        [InlineData("SNO-5080R", "ImageSSDR ImageWhiteBalance ImageBackLight ImageExposure ImageSpecial ImageIR", "ColorLevel")]
        [InlineData("SNZ-5200", "ImageSSDR ImageWhiteBalance ImageBackLight ImageExposure ImageSpecial ImageFocus ImageOSD", "DIS")]
        public void IrSectionOnlyForIrModelsAndZoomSectionsOnlyForZoomAndPtzModels(string model, string sections, string lastSpecial)
        {
            XElement command = ApplyAfterLoading("culture=en-US,model=" + model);

            Assert.Equal("VideoSourceIndex " + sections + " TestCmd", Sections(command));
            Assert.Equal(lastSpecial, command.Element("ImageSpecial").Elements().Last().Name.LocalName);
        }

        [Fact]
        public void WhatTheUserTypedIsSentWithTheTitleEscaped()
        {
            Silverlight.ScriptableObject panel = Panel.Load("culture=en-US,model=SNP-5200", "GetDirectOSDConfiguration", Replies.Settings());
            Panel.Find<System.Windows.Controls.TextBox>("specialinput_title").Text = "A&B <1>";
            Panel.Find<System.Windows.Controls.Slider>("RedGainSilder").Value = 77;

            string command = Panel.Apply(panel);

            // Checked on the raw string, because parsing would unescape it; the &, < and > of the
            // typed title must travel as entities.
            Assert.Contains("<CamTitle>A&amp;B &lt;1&gt;</CamTitle>", command);
            // The slider's 77 is sent as plain integer text, with no decimal part.
            Assert.Equal("77", XElement.Parse(command).Element("ImageWhiteBalance").Element("Red").Value);
        }
    }
}
