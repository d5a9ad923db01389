// Stand-in for what the phone's XAML markup compiler generates from MainPage.xaml; that compiler
// can't run here.
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Ideal_Weight.App
{
    public partial class MainPage : PhoneApplicationPage
    {
        internal Grid LayoutRoot;
        internal Grid ContentPanel;
        internal RadioButton rdoHomme;
        internal RadioButton rdoFemme;
        internal TextBox txtAge;
        internal TextBox txtTaille;
        internal TextBox txtPoids;
        internal RadioButton rdoGracile;
        internal RadioButton rdoNormale;
        internal RadioButton rdoLarge;
        internal TextBox txtTourPoignet;
        internal TextBox txtIdealWeightLorentz;
        internal TextBox txtIdealWeightBroca;
        internal TextBox txtIdealWeightCreff;
        internal TextBox txtIdealWeightMonnerot;
        internal TextBox txtIMC;
        internal TextBlock txtIMCTXT;
        internal TextBox txtIMG;
        internal TextBlock txtIMGTXT;
        internal PanoramaItem PanoramaAbout;
        internal HyperlinkButton HyperlinkButtonWebSite;
        internal HyperlinkButton HyperlinkButtonRating;

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Ideal_Weight.App;component/MainPage.xaml", UriKind.Relative));
            LayoutRoot = (Grid)FindName("LayoutRoot");
            ContentPanel = (Grid)FindName("ContentPanel");
            rdoHomme = (RadioButton)FindName("rdoHomme");
            rdoFemme = (RadioButton)FindName("rdoFemme");
            txtAge = (TextBox)FindName("txtAge");
            txtTaille = (TextBox)FindName("txtTaille");
            txtPoids = (TextBox)FindName("txtPoids");
            rdoGracile = (RadioButton)FindName("rdoGracile");
            rdoNormale = (RadioButton)FindName("rdoNormale");
            rdoLarge = (RadioButton)FindName("rdoLarge");
            txtTourPoignet = (TextBox)FindName("txtTourPoignet");
            txtIdealWeightLorentz = (TextBox)FindName("txtIdealWeightLorentz");
            txtIdealWeightBroca = (TextBox)FindName("txtIdealWeightBroca");
            txtIdealWeightCreff = (TextBox)FindName("txtIdealWeightCreff");
            txtIdealWeightMonnerot = (TextBox)FindName("txtIdealWeightMonnerot");
            txtIMC = (TextBox)FindName("txtIMC");
            txtIMCTXT = (TextBlock)FindName("txtIMCTXT");
            txtIMG = (TextBox)FindName("txtIMG");
            txtIMGTXT = (TextBlock)FindName("txtIMGTXT");
            PanoramaAbout = (PanoramaItem)FindName("PanoramaAbout");
            HyperlinkButtonWebSite = (HyperlinkButton)FindName("HyperlinkButtonWebSite");
            HyperlinkButtonRating = (HyperlinkButton)FindName("HyperlinkButtonRating");
        }
    }
}
