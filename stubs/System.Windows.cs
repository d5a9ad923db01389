// Stand-in for the Windows Phone 7 Silverlight runtime (System.Windows): only the members that the
// app uses, doing the phone's work plainly; nothing is drawn.
using System.Collections.Generic;

namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }

        public Application()
        {
            Current = this;
        }

        public Dictionary<string, object> Resources { get; } = new Dictionary<string, object>();

        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();

        public object RootVisual { get; set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

#pragma warning disable CS0067 // The stand-in's controls throw nothing of their own, so it never raises this.
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
#pragma warning restore CS0067

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs { }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class FrameworkElement
    {
        // Set on the root of a loaded XAML file: its elements by x:Name, and all of its elements.
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        internal readonly List<object> elements = new List<object>();

        // The root of the XAML file that created this element.
        internal FrameworkElement root;

        public string Name { get; set; }

        public object FindName(string name)
        {
            names.TryGetValue(name, out object element);
            return element;
        }
    }
}

// App.xaml.cs names these namespaces in its using lines; nothing of them is used.
namespace System.Windows.Ink
{
    internal class Stroke { }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard { }
}
