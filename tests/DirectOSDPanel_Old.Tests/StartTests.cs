/*
 * Checks that starting the panel with an en-US culture and an SNB-5000 model leaves _xmldata
 * unset, captions the white balance tab in English and collapses tab_Add5190.
 */
using System.Windows;
using System.Windows.Controls;
using Xunit;

namespace DirectOSDPanel_Old.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLaysOutAndCaptionsThePanelForItsModel()
        {
            Silverlight.ScriptableObject panel = Panel.Start("culture=en-US,model=SNB-5000");

            Assert.Null(panel.GetProperty("_xmldata"));
            Assert.Equal("White balance", Panel.Find<TabItem>("tab_wb").Header);
            Assert.Equal(Visibility.Collapsed, Panel.Find<TabItem>("tab_Add5190").Visibility);
        }
    }
}
