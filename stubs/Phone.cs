// Stand-in for the Windows Phone 7 device: the phone's side, which launches and closes an app and
// passes on a person's taps and typing.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    public static class Phone
    {
        // Raises Launching, then navigates the app's frame to the start page of its manifest.
        public static void Launch(Application app)
        {
            foreach (PhoneApplicationService service in app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>())
                service.OnLaunching();
            XElement task = XDocument.Load(app.GetType().Assembly.GetManifestResourceStream("Properties/WMAppManifest.xml"))
                .Descendants().First(element => element.Name.LocalName == "DefaultTask");
            PhoneApplicationFrame.Created.Navigate(new Uri("/" + task.Attribute("NavigationPage").Value, UriKind.Relative));
        }

        public static void Close(Application app)
        {
            foreach (PhoneApplicationService service in app.ApplicationLifetimeObjects.OfType<PhoneApplicationService>())
                service.OnClosing();
        }

        // An option gets checked; a link is clicked; other elements do nothing.
        public static void Tap(object element)
        {
            if (element is RadioButton option) option.IsChecked = true;
            else if (element is HyperlinkButton link) link.OnClick();
        }

        public static void Type(TextBox box, string text)
        {
            box.Text = text;
        }
    }
}
