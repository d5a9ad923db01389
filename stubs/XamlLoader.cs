// Stand-in for the Windows Phone 7 Silverlight runtime: the XAML loading behind
// Application.LoadComponent. It applies a XAML file embedded in an assembly to its component.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // {StaticResource Key}, or {Binding A.B, Source={StaticResource Key}}
        private static readonly Regex Markup = new Regex(
            @"^\{(StaticResource|Binding)\s+([\w.]+)\s*(?:,\s*Source=\{StaticResource\s+(\w+)\}\s*)?\}$");

        // resourceLocator is "/Assembly;component/Path.xaml", the path being the resource's name.
        internal static void Load(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            using (Stream xaml = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
                Apply(component, XDocument.Load(xaml).Root, component);
        }

        private static void Apply(object target, XElement element, object component)
        {
            Type type = target.GetType();
            FrameworkElement root = component as FrameworkElement;
            if (target is FrameworkElement created && root != null)
            {
                created.root = root;
                root.elements.Add(created);
            }
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                    root.names[attribute.Value] = target;
                }
                if (attribute.Name.Namespace != XNamespace.None) continue;
                EventInfo handled = type.GetEvent(attribute.Name.LocalName);
                PropertyInfo property = type.GetProperty(attribute.Name.LocalName);
                // Events are hooked to the root's method of that name.
                if (handled != null)
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, component, attribute.Value));
                else if (property != null)
                    property.SetValue(target, Value(attribute.Value, property.PropertyType));
                // Other attributes are only for looks, which the stand-in does not draw.
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    // A property element, such as Application.Resources: its children go into that property's collection.
                    object collection = type.GetProperty(name.Substring(name.IndexOf('.') + 1)).GetValue(target);
                    foreach (XElement item in child.Elements())
                        Add(collection, item, Create(item, component));
                }
                else
                {
                    object value = Create(child, component);
                    PropertyInfo items = type.GetProperty("Children") ?? type.GetProperty("Items");
                    if (items != null) Add(items.GetValue(target), child, value);
                    else type.GetProperty("Content").SetValue(target, value);
                }
            }
        }

        private static object Create(XElement element, object component)
        {
            // A prefix maps to its clr-namespace; the default namespace to System.Windows(.Controls).
            string ns = element.Name.NamespaceName;
            // The default namespace is searched only in System.Windows.Controls and
            // System.Windows. The real XAML namespace also covers others, such as
            // System.Windows.Media and System.Windows.Shapes, whose elements fail at First here.
            string[] namespaces = ns.StartsWith("clr-namespace:")
                ? new[] { ns.Substring("clr-namespace:".Length).Split(';')[0] }
                : new[] { typeof(Panel).Namespace, typeof(Application).Namespace };
            Type type = (from n in namespaces
                         from assembly in AppDomain.CurrentDomain.GetAssemblies()
                         let found = assembly.GetType(n + "." + element.Name.LocalName)
                         where found != null
                         select found).First();
            object target = Activator.CreateInstance(type);
            Apply(target, element, component);
            return target;
        }

        private static void Add(object collection, XElement element, object item)
        {
            if (collection is IDictionary resources) resources.Add(element.Attribute(X + "Key").Value, item);
            else ((IList)collection).Add(item);
        }

        private static object Value(string text, Type type)
        {
            Match markup = Markup.Match(text);
            // Plain values go through Convert.ChangeType in the invariant culture. Silverlight
            // instead uses type converters, which also read values such as a Thickness or a brush
            // colour.
            if (!markup.Success)
                return Convert.ChangeType(text, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
            if (markup.Groups[1].Value == "StaticResource")
                return Application.Current.Resources[markup.Groups[2].Value];
            // The binding is resolved once, through instance or static properties along its path.
            object value = Application.Current.Resources[markup.Groups[3].Value];
            foreach (string step in markup.Groups[2].Value.Split('.'))
                value = value.GetType().GetProperty(step, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(value);
            return value;
        }
    }
}
