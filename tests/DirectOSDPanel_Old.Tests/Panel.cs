using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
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

        /// <summary>Fills the panel from a reply the way the page does.</summary>
        public static ScriptableObject Load(string initParams, string method, string reply)
        {
            ScriptableObject panel = Start(initParams);
            panel.SetProperty("_xmldata", reply);
            panel.Invoke(method);
            return panel;
        }

        /// <summary>Presses the page's Apply button and returns what its SetDirectOSDCommand read.</summary>
        public static string Apply(ScriptableObject panel)
        {
            string command = null;
            Plugin.RegisterFunction("SetDirectOSDCommand", arguments =>
            {
                command = (string)panel.GetProperty("_xmldata");
                return null;
            });
            panel.Invoke("TestApplyinWeb");
            return command;
        }

        /// <summary>A control of the running panel, by its x:Name.</summary>
        public static T Find<T>(string name)
        {
            return (T)((FrameworkElement)Application.Current.RootVisual).FindName(name);
        }

        public static MainPage Page => (MainPage)Application.Current.RootVisual;

        public static int Index(string name) => Find<ComboBox>(name).SelectedIndex;

        public static double Value(string name) => Find<RangeBase>(name).Value;

        public static string Text(string name) => Find<TextBlock>(name).Text;

        public static object Content(string name) => Find<ContentControl>(name).Content;

        public static bool Shown(string name) => Find<UIElement>(name).Visibility == Visibility.Visible;
    }

    /// <summary>Collects the panel's Debug.WriteLine lines while it lives.</summary>
    internal sealed class DebugOutput : IDisposable
    {
        private readonly StringWriter text = new StringWriter();
        private readonly TextWriterTraceListener listener;

        public DebugOutput()
        {
            listener = new TextWriterTraceListener(text);
            Trace.Listeners.Add(listener);
        }

        public string[] Lines => text.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        public void Dispose()
        {
            Trace.Listeners.Remove(listener);
        }
    }
}
