// Stand-in for Silverlight: the application model and element base types of System.Windows.
using System;
using System.Collections.Generic;

namespace System.Windows
{
    /// <summary>
    /// The application model and element bases keep plain stored properties. Margin and Visibility
    /// are only recorded, and Silverlight's layout and dependency-property system do not exist
    /// here.
    /// </summary>
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class SilverlightHost
    {
        public IDictionary<string, string> InitParams { get; } = new Dictionary<string, string>();
    }

    public class Application
    {
        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public event StartupEventHandler Startup;

        public Application()
        {
            Current = this;
        }

        /// <summary>Builds the component's tree from the .xaml resource the uri names.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        internal void RaiseStartup()
        {
            Startup?.Invoke(this, new StartupEventArgs());
        }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public abstract class UIElement
    {
        public Visibility Visibility { get; set; }

        /// <summary>The elements this one holds, for name lookup and the renderer.</summary>
        internal virtual IEnumerable<UIElement> LogicalChildren()
        {
            yield break;
        }
    }

    public class FrameworkElement : UIElement
    {
        public string Name { get; set; }

        public Thickness Margin { get; set; }

        /// <summary>Finds the element of that x:Name in this element's tree, or null.</summary>
        public object FindName(string name)
        {
            // Checks this element and then its descendants depth-first, and returns the first
            // match. Silverlight instead looks the name up in the XAML namescope.
            if (Name == name)
                return this;
            foreach (UIElement child in LogicalChildren())
            {
                if (child is FrameworkElement element && element.FindName(name) is object found)
                    return found;
            }
            return null;
        }
    }
}
