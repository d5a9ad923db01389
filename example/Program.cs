// The start: does the phone's part. It launches the app, applies each argument to the element of
// that x:Name ("name=text" types the text, a bare name taps it), prints the screen as text and
// closes the app.
using System;
using System.Windows;
using System.Windows.Controls;
using Ideal_Weight.App;
using Microsoft.Phone;
using Microsoft.Phone.Controls;

App app = new App();
Phone.Launch(app);
PhoneApplicationPage page = (PhoneApplicationPage)app.RootFrame.Content;
foreach (string argument in args)
{
    int equals = argument.IndexOf('=');
    string name = equals < 0 ? argument : argument.Substring(0, equals);
    object element = page.FindName(name);
    if (element == null)
    {
        Console.WriteLine("No element is named " + name);
        return 1;
    }
    if (equals < 0) Phone.Tap(element);
    else Phone.Type((TextBox)element, argument.Substring(equals + 1));
}
Print(page);
Phone.Close(app);
return 0;

static void Print(object element)
{
    switch (element)
    {
        case Panorama panorama:
            Console.WriteLine(panorama.Title);
            foreach (object item in panorama.Items) Print(item);
            break;
        case PanoramaItem item:
            Console.WriteLine();
            Console.WriteLine("== " + item.Header + " ==");
            Print(item.Content);
            break;
        case Panel panel:
            foreach (FrameworkElement child in panel.Children) Print(child);
            break;
        case RadioButton option:
            Console.WriteLine((option.IsChecked == true ? "(x) " : "( ) ") + option.Content);
            break;
        case HyperlinkButton link:
            Console.WriteLine("<" + link.Content + ">");
            break;
        case ContentControl control:
            Print(control.Content);
            break;
        case TextBlock label:
            Console.WriteLine(label.Text);
            break;
        case TextBox box:
            Console.WriteLine("[" + box.Text + "]");
            break;
    }
}
