/*
 * Computes ideal weights and body indices from the page's inputs and shows them on the page. The
 * radio and text change handlers both call Compute, so all results are rebuilt from scratch on
 * every change. Compute reads sex, build, height in centimetres and age, then fills the Lorentz,
 * Broca and Creff weights. It adds the Monnerot weight when the wrist field parses, and the IMC
 * and IMG values with their Texts labels when the weight field parses. Two link handlers open the
 * store review page and the web address held in the resources.
 */
using Ideal_Weight.App.Resources.Localization;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Ideal_Weight.App
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructeur
        public MainPage()
        {
            InitializeComponent();
        }

        private void Compute()
        {
            // If any listed control is still null, as when a handler fires while
            // InitializeComponent is loading the page, nothing is computed or cleared.
            if (rdoHomme != null && rdoFemme != null &&
                rdoGracile != null && rdoNormale != null && rdoLarge != null &&
                txtAge != null && txtTaille != null && txtIdealWeightBroca != null &&
                txtIdealWeightCreff != null && txtIdealWeightLorentz != null && txtIdealWeightMonnerot != null &&
                txtIMC != null && txtIMG != null)
            {
                // Outputs are cleared first, so input that becomes invalid leaves the fields empty
                // instead of showing stale results.
                txtIdealWeightBroca.Text = txtIdealWeightCreff.Text = txtIdealWeightLorentz.Text = txtIdealWeightMonnerot.Text = txtIMC.Text = txtIMG.Text = txtIMCTXT.Text = txtIMGTXT.Text = string.Empty;
                // Sex, height and age are required; the wrist and weight fields are optional and
                // only add their own results.
                if ((rdoHomme.IsChecked == true || rdoFemme.IsChecked == true) && !string.IsNullOrEmpty(txtTaille.Text) && !string.IsNullOrEmpty(txtAge.Text))
                {
                    int taille = 0;
                    double poids = 0;
                    int age = 0;
                    double tailleMetres = 0;
                    double tourPoignet = 0;

                    // IsChecked is a nullable bool, and null counts as unchecked.
                    bool isMan = (rdoHomme.IsChecked != null && (bool)rdoHomme.IsChecked);
                    bool isWoman = (rdoFemme.IsChecked != null && (bool)rdoFemme.IsChecked);
                    bool isSlender = (rdoGracile.IsChecked != null && (bool)rdoGracile.IsChecked);
                    bool isNormal = (rdoNormale.IsChecked != null && (bool)rdoNormale.IsChecked);
                    bool isBig = (rdoLarge.IsChecked != null && (bool)rdoLarge.IsChecked);

                    // Height must be a whole number of centimetres; an entry such as 170.5 fails
                    // here and leaves every output empty.
                    if (Int32.TryParse(txtTaille.Text, out taille))
                    {
                        // For example, 170 becomes 1.7 metres, used for IMC.
                        tailleMetres = (double)taille / 100;

                        // Both comma and period in user input are replaced by this separator, so
                        // either one is accepted whatever the culture.
                        string numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                        if (Int32.TryParse(txtAge.Text, out age))
                        {
                            // The 2.5 makes the conditional a double, so 4 is also divided as a
                            // double: for 170 cm a man gets 70 - 20/4 = 65 and a woman gets 70 -
                            // 20/2.5 = 62.
                            double temp = (taille - 100 - (taille - 150) / (isMan ? 4 : 2.5));
                            txtIdealWeightLorentz.Text = Math.Round(temp, 2).ToString();
                            // For 170 cm this gives 70 for a man and 60 for a woman.
                            temp = (taille - 100 - (isMan ? 0 : 10));
                            txtIdealWeightBroca.Text = Math.Round(temp, 2).ToString();
                            // The divisor is a double, so an age of 35 adds 3.5. For 170 cm, age
                            // 35 and a normal build, the result is 73.5 * 0.9 = 66.15. A slender
                            // build multiplies that by 0.9 and a large build by 1.1.
                            temp = (taille - 100 + age / 10.0) * 0.9 * (isSlender ? 0.9 : (isBig ? 1.1 : 1));
                            txtIdealWeightCreff.Text = Math.Round(temp, 2).ToString();

                            if (!string.IsNullOrEmpty(txtTourPoignet.Text) && Double.TryParse(txtTourPoignet.Text.Replace(",", numberDecimalSeparator).Replace(".", numberDecimalSeparator), out tourPoignet))
                            {
                                // For example, 170 cm and a wrist of 16 gives (70 + 64) / 2 = 67.
                                temp = (taille - 100 + (4 * tourPoignet)) / 2;
                                txtIdealWeightMonnerot.Text = Math.Round(temp, 2).ToString();
                            }


                            if (!string.IsNullOrEmpty(txtPoids.Text) && Double.TryParse(txtPoids.Text.Replace(",", numberDecimalSeparator).Replace(".", numberDecimalSeparator), out poids))
                            {
                                // For example, 70 kg at 1.7 m gives 70 / 2.89 = 24.22.
                                double imc = poids / (tailleMetres * tailleMetres);
                                txtIMC.Text = Math.Round(imc, 2).ToString();
                                // For a 35-year-old man with IMC 24.22: 29.07 + 8.05 - 10.8 - 5.4
                                // = 20.92.
                                double img = 1.2 * imc + 0.23 * age - 10.8 * (isMan ? 1 : 0) - 5.4;
                                txtIMG.Text = Math.Round(img, 2).ToString();

                                // Each band's upper bound is exclusive, so an IMC of exactly 25
                                // gets MainPage_Surpoids.
                                if (imc < 16.5) { txtIMCTXT.Text = Texts.MainPage_Denutrition; }
                                else if (imc < 18.5) { txtIMCTXT.Text = Texts.MainPage_Maigreur; }
                                else if (imc < 25) { txtIMCTXT.Text = Texts.MainPage_Normal; }
                                else if (imc < 30) { txtIMCTXT.Text = Texts.MainPage_Surpoids; }
                                else if (imc < 35) { txtIMCTXT.Text = Texts.MainPage_ObesiteModeree; }
                                else if (imc < 40) { txtIMCTXT.Text = Texts.MainPage_ObesiteMaladive; }
                                else { txtIMCTXT.Text = Texts.MainPage_ObesiteMorbide; }

                                // Men use the 15 to 20 range and others 25 to 30, both bounds
                                // inclusive as normal; the example 20.92 for a man gives
                                // MainPage_TropGras.
                                if (isMan)
                                {
                                    if (img < 15) { txtIMGTXT.Text = Texts.MainPage_TropMaigre; }
                                    else if (img > 20) { txtIMGTXT.Text = Texts.MainPage_TropGras; }
                                    else { txtIMGTXT.Text = Texts.MainPage_Normal; }
                                }
                                else
                                {
                                    if (img < 25) { txtIMGTXT.Text = Texts.MainPage_TropMaigre; }
                                    else if (img > 30) { txtIMGTXT.Text = Texts.MainPage_TropGras; }
                                    else { txtIMGTXT.Text = Texts.MainPage_Normal; }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void rdo_Checked(object sender, RoutedEventArgs e)
        {
            Compute();
        }

        private void txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            Compute();
        }

        private void HyperlinkButtonRating_Click(object sender, RoutedEventArgs e)
        {
            var reviewTask = new MarketplaceReviewTask();
            reviewTask.Show();
        }

        private void HyperlinkButtonWebSite_Click(object sender, RoutedEventArgs e)
        {
            var webBrowserTask = new WebBrowserTask();
            // The address comes from the localized resources, so it can differ by language.
            webBrowserTask.Uri = new Uri(Texts.AboutPage_WebSite_link, UriKind.RelativeOrAbsolute);
            webBrowserTask.Show();
        }
    }
}
