// Stand-in for Silverlight: the controls of System.Windows.Controls that the panel's markup uses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Controls
{
    /// <summary>
    /// These controls keep plain auto-properties and hold their children only in lists, which the
    /// loader and FindName walk through LogicalChildren. Silverlight makes such properties
    /// dependency properties with templates and change notification, so setting a value here only
    /// stores it. RangeBase is the one exception: it still coerces its values.
    /// </summary>
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }

        internal override IEnumerable<UIElement> LogicalChildren()
        {
            return Content is UIElement element ? new[] { element } : Enumerable.Empty<UIElement>();
        }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }

        internal override IEnumerable<UIElement> LogicalChildren()
        {
            return Content != null ? new[] { Content } : Enumerable.Empty<UIElement>();
        }
    }

    public class Panel : FrameworkElement
    {
        public IList<UIElement> Children { get; } = new List<UIElement>();

        internal override IEnumerable<UIElement> LogicalChildren()
        {
            return Children;
        }
    }

    public class Grid : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    public class ItemsControl : Control
    {
        public IList<object> Items { get; } = new List<object>();

        internal override IEnumerable<UIElement> LogicalChildren()
        {
            return Items.OfType<UIElement>();
        }
    }

    public class ComboBox : ItemsControl
    {
        private int selectedIndex = -1;

        /// <summary>The selected item's position, -1 for none.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count)
                    throw new ArgumentOutOfRangeException(nameof(value), value, Name + " has " + Items.Count + " items");
                selectedIndex = value;
            }
        }
    }

    public class ComboBoxItem : ContentControl
    {
    }

    public class TabControl : ItemsControl
    {
    }

    public class TabItem : ContentControl
    {
        public object Header { get; set; }
    }
}

namespace System.Windows.Controls.Primitives
{
    /// <summary>Keeps Value inside [Minimum, Maximum] whenever any of the three is set.</summary>
    public class RangeBase : Control
    {
        private double minimum;
        private double maximum = 1;
        private double value;

        public double Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                maximum = Math.Max(maximum, minimum);
                Value = this.value;
            }
        }

        public double Maximum
        {
            get { return maximum; }
            set
            {
                maximum = Math.Max(value, minimum);
                Value = this.value;
            }
        }

        public double Value
        {
            get { return value; }
            set { this.value = Math.Min(Math.Max(value, minimum), maximum); }
        }
    }
}

namespace System.Windows.Controls
{
    public class Slider : Primitives.RangeBase
    {
    }
}
