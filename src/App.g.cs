// Stand-in for what the phone's XAML markup compiler generates from App.xaml; that compiler can't
// run here.
using System;
using System.Windows;

namespace Ideal_Weight.App
{
    public partial class App : Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            LoadComponent(this, new Uri("/Ideal_Weight.App;component/App.xaml", UriKind.Relative));
        }
    }
}
