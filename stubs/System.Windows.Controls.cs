// Stand-in for the Windows Phone 7 Silverlight runtime (System.Windows.Controls): the controls that
// the app's XAML names, holding their values and raising their events; nothing is drawn.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();
    }

    public class Grid : Panel { }

    public class StackPanel : Panel { }

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class ScrollViewer : ContentControl { }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = string.Empty;
    }

    public class TextChangedEventArgs : RoutedEventArgs { }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextBox : FrameworkElement
    {
        private string text = string.Empty;

        public string Text
        {
            get { return text; }
            set
            {
                if (text == value) return;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public event TextChangedEventHandler TextChanged;
    }

    public class RadioButton : ContentControl
    {
        private bool? isChecked = false;

        public string GroupName { get; set; }

        // Checking one option unchecks the others of its group on the same page.
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value != true) return;
                // Options without a GroupName are grouped here across the whole loaded XAML root,
                // whereas Silverlight groups them by their parent panel. Silverlight also raises
                // an Unchecked event, which this stub lacks.
                if (root != null)
                    foreach (object element in root.elements)
                        if (element is RadioButton other && other != this && other.GroupName == GroupName)
                            other.IsChecked = false;
                Checked?.Invoke(this, new RoutedEventArgs());
            }
        }

        public event RoutedEventHandler Checked;
    }

    public class HyperlinkButton : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }
}
