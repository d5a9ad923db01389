// Stand-in for the Windows Phone 7 Silverlight runtime (Microsoft.Phone): the page, the navigation
// frame, the panorama, the application service and the two tasks that the app uses; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace System.Windows.Navigation
{
    /// <summary>
    /// Unlike Silverlight's, which gives the navigation's Uri and Content, these arguments carry
    /// nothing in this stub.
    /// </summary>
    public class NavigationEventArgs : EventArgs { }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    /// <summary>
    /// Unlike Silverlight's, which gives the Uri, the Exception and a Handled flag, these arguments
    /// carry nothing in this stub.
    /// </summary>
    public class NavigationFailedEventArgs : EventArgs { }

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl { }

    public class PhoneApplicationFrame : ContentControl
    {
        // The phone navigates the frame that the application creates.
        internal static PhoneApplicationFrame Created;

        public PhoneApplicationFrame()
        {
            Created = this;
        }

        public event NavigatedEventHandler Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        // source is the path of a page's XAML in the application's assembly, such as "/MainPage.xaml".
        public bool Navigate(Uri source)
        {
            Assembly assembly = Application.Current.GetType().Assembly;
            Stream xaml = assembly.GetManifestResourceStream(source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            using (xaml)
                Content = Activator.CreateInstance(assembly.GetType(XDocument.Load(xaml).Root.Attribute(XamlLoader.X + "Class").Value));
            // In this stub the page is created and Navigated is raised before Navigate returns,
            // unlike Silverlight, where navigation completes asynchronously after the call.
            Navigated?.Invoke(this, new NavigationEventArgs());
            return true;
        }
    }

    public class Panorama : FrameworkElement
    {
        public object Title { get; set; }

        public List<object> Items { get; } = new List<object>();
    }

    public class PanoramaItem : ContentControl
    {
        public object Header { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class LaunchingEventArgs : EventArgs { }

    public class ActivatedEventArgs : EventArgs { }

    public class DeactivatedEventArgs : EventArgs { }

    public class ClosingEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; private set; }

        public PhoneApplicationService()
        {
            Current = this;
        }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

#pragma warning disable CS0067 // The phone's side here only launches and closes the app.
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore CS0067

        internal void OnLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        internal void OnClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    // Each task says on standard output what the phone opens.
    public class WebBrowserTask
    {
        public Uri Uri { get; set; }

        public void Show()
        {
            Console.WriteLine("The phone opens the web browser at " + Uri);
        }
    }

    public class MarketplaceReviewTask
    {
        public void Show()
        {
            Console.WriteLine("The phone opens the store's review page of " + Application.Current.GetType().Assembly.GetName().Name);
        }
    }
}
