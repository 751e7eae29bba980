// Stand-in for Silverlight 2, which cannot be had here: Application.LoadComponent, the XAML loader.
// It creates each element by its name, puts children into Panel.Children or a UserControl's Content,
// registers x:Name for FindName, sets the attributes that the stand-in type has as a string property
// (Text), hooks event attributes to the root's methods by name and skips the rest.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public partial class Application
    {
        const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string[] ElementNamespaces = { "System.Windows.Controls", "System.Windows.Shapes" };

        // resourceLocator: /Assembly;component/path of the embedded .xaml
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            using (Stream xaml = Assembly.Load(new AssemblyName(parts[0])).GetManifestResourceStream(parts[1]))
            {
                Load(component, XElement.Load(xaml), component);
            }
        }

        static void Load(object element, XElement xml, object root)
        {
            Type type = element.GetType();
            foreach (XAttribute attribute in xml.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || name.Contains('.')) continue;
                if (attribute.Name.NamespaceName == XamlNamespace)
                {
                    if (name == "Name") ((FrameworkElement)root).Names[attribute.Value] = element;
                    continue;
                }
                EventInfo handler = type.GetEvent(name);
                PropertyInfo property = type.GetProperty(name);
                if (handler != null)
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, root, attribute.Value));
                else if (property != null && property.PropertyType == typeof(string))
                    property.SetValue(element, attribute.Value);
            }
            foreach (XElement child in xml.Elements())
            {
                if (child.Name.LocalName.Contains('.')) continue; // Grid.RowDefinitions, Application.Resources
                UIElement made = (UIElement)Activator.CreateInstance(ElementType(child.Name.LocalName));
                Load(made, child, root);
                if (element is Panel) ((Panel)element).Children.Add(made);
                else ((UserControl)element).Content = made;
            }
        }

        static Type ElementType(string name)
        {
            foreach (string ns in ElementNamespaces)
            {
                Type type = typeof(Application).Assembly.GetType(ns + "." + name);
                if (type != null) return type;
            }
            throw new InvalidOperationException("Unknown element " + name);
        }
    }
}
