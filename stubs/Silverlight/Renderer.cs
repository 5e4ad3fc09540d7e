// Stand-in for Silverlight's renderer: writes the visible tree as text, one element a line,
// indented by depth, with what the user reads in it. A Collapsed element is left out with its children.
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Silverlight
{
    public static class Renderer
    {
        public static string Render(UIElement root)
        {
            StringBuilder text = new StringBuilder();
            Write(text, root, 0);
            return text.ToString();
        }

        private static void Write(StringBuilder text, UIElement element, int depth)
        {
            if (element.Visibility == Visibility.Collapsed)
                return;
            text.Append(' ', depth * 2).Append(element.GetType().Name);
            if (element is FrameworkElement { Name: not null } named)
                text.Append(' ').Append(named.Name);
            string shown = element switch
            {
                TabItem tab => Convert.ToString(tab.Header),
                TextBlock block => block.Text,
                TextBox box => box.Text,
                ComboBox combo => combo.SelectedIndex < 0 ? "" : Convert.ToString(((ContentControl)combo.Items[combo.SelectedIndex]).Content),
                RangeBase range => range.Value.ToString(CultureInfo.InvariantCulture),
                _ => null
            };
            if (shown != null)
                text.Append(": ").Append(shown);
            if (element is Control { IsEnabled: false })
                text.Append(" (disabled)");
            text.AppendLine();
            // A ComboBox shows only its selected item.
            if (element is ComboBox)
                return;
            foreach (UIElement child in element.LogicalChildren())
                Write(text, child, depth + 1);
        }
    }
}
