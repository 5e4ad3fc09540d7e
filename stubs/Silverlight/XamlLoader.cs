// Stand-in for Silverlight: the XAML parser behind Application.LoadComponent, for the markup the
// panel uses: elements of System.Windows.Controls, their children, and simple attribute values.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    /// <summary>
    /// Builds the tree by reflection rather than by Silverlight's XAML parser. Each child is filled
    /// before it is attached to its parent, and attributes are converted by Parse and set only
    /// after all children.
    /// </summary>
    internal static class XamlLoader
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Layout the stand-in does not model.
        private static readonly string[] LayoutOnly = { "Width", "Height", "HorizontalAlignment", "VerticalAlignment", "FontSize", "FontWeight" };

        /// <summary>Fills the component from a resource uri such as "/Assembly;component/MainPage.xaml".</summary>
        public static void Load(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1])
                ?? throw new ArgumentException("No XAML resource " + resourceLocator, nameof(resourceLocator));
            Fill(component, XElement.Load(stream));
        }

        private static void Fill(object target, XElement element)
        {
            foreach (XElement childElement in element.Elements())
            {
                // Types are found by local name in System.Windows.Controls alone, whatever the
                // element's XML namespace; Silverlight resolves them through the xmlns mappings.
                Type type = typeof(Control).Assembly.GetType("System.Windows.Controls." + childElement.Name.LocalName, true);
                object child = Activator.CreateInstance(type);
                Fill(child, childElement);
                switch (target)
                {
                    case Panel panel: panel.Children.Add((UIElement)child); break;
                    case ItemsControl items: items.Items.Add(child); break;
                    case ContentControl content: content.Content = child; break;
                    case UserControl user: user.Content = (UIElement)child; break;
                    default: throw new InvalidOperationException(element.Name.LocalName + " holds no " + childElement.Name.LocalName);
                }
            }
            // Attributes come after the children, so that SelectedIndex finds its items.
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.IsNamespaceDeclaration || attribute.Name == Xaml + "Class" || LayoutOnly.Contains(attribute.Name.LocalName))
                    continue;
                string name = attribute.Name == Xaml + "Name" ? "Name" : attribute.Name.LocalName;
                PropertyInfo property = target.GetType().GetProperty(name)
                    ?? throw new InvalidOperationException(element.Name.LocalName + " has no property " + name);
                property.SetValue(target, Parse(property.PropertyType, attribute.Value));
            }
        }

        private static object Parse(Type type, string text)
        {
            if (type == typeof(Thickness))
            {
                // Only the four-value form is read, and fewer values throw; Silverlight's XAML
                // also accepts one uniform value or two values.
                double[] sides = text.Split(',').Select(side => double.Parse(side, CultureInfo.InvariantCulture)).ToArray();
                return new Thickness(sides[0], sides[1], sides[2], sides[3]);
            }
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(object))
                return text;
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
