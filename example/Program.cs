// The web page that embeds the panel, played by a console program: it starts the plug-in with its
// init parameters, hands the panel the camera's reply, prints the panel, and presses Apply.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Silverlight;

namespace DirectOSDPanel_Old.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- \"culture=en-US,model=SNP-5200\" example/GetImageSettingResponse.xml");
                return 2;
            }

            // The panel's debug output.
            Trace.Listeners.Add(new TextWriterTraceListener(Console.Error));
            Trace.AutoFlush = true;

            Application application = Plugin.Start(typeof(App), args[0]);
            ScriptableObject panel = Plugin.Content("MainPage");

            // The page's script function that the panel calls once it has built a command.
            Plugin.RegisterFunction("SetDirectOSDCommand", arguments =>
            {
                Console.WriteLine(panel.GetProperty("_xmldata"));
                return null;
            });

            panel.SetProperty("_xmldata", File.ReadAllText(args[1]));
            panel.Invoke(application.Host.InitParams.ContainsKey("presetIndex") ? "GetPresetEditConfiguration" : "GetDirectOSDConfiguration");
            Console.WriteLine(Renderer.Render(application.RootVisual));

            // The page's Apply button.
            panel.Invoke("TestApplyinWeb");
            return 0;
        }
    }
}
