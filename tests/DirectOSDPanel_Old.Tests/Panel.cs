using System.Windows;
using DirectOSDPanel_Old;
using Silverlight;
using Xunit;

// The stand-in's application, page functions and registered objects are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>The panel as the page reaches it: started by the plug-in, then by its script key.</summary>
    internal static class Panel
    {
        public static ScriptableObject Start(string initParams)
        {
            Plugin.Start(typeof(App), initParams);
            return Plugin.Content("MainPage");
        }

        /// <summary>A control of the running panel, by its x:Name.</summary>
        public static T Find<T>(string name)
        {
            return (T)((FrameworkElement)Application.Current.RootVisual).FindName(name);
        }
    }
}
