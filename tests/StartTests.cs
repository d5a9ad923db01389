/*
 * Checks the main page right after launch and the parts of it that need no input: the French
 * titles and labels, the default options, the formulas text, the two links and the localized
 * strings. The links are checked by what Phone writes to standard output, which PhoneTest captures
 * in Output.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using Ideal_Weight.App.Resources.Localization;
using Microsoft.Phone.Controls;
using Xunit;

namespace Ideal_Weight.App.Tests
{
    public class StartTests : PhoneTest
    {
        /// <summary>
        /// The Panorama is taken as the first child of the LayoutRoot grid.
        /// </summary>
        private Panorama Panorama => (Panorama)Find<Grid>("LayoutRoot").Children[0];

        [Fact]
        public void LaunchShowsMainPageInFrench()
        {
            Assert.Same(App.RootFrame, App.RootVisual);
            Assert.Equal("Poids idéal", Panorama.Title);
            Assert.Equal(new object[] { "Poids idéal", "Masse", "Informations", "À propos" },
                Panorama.Items.Cast<PanoramaItem>().Select(item => item.Header));
            Assert.Equal("Homme", Find<RadioButton>("rdoHomme").Content);
            Assert.Equal("Noter l'application", Find<HyperlinkButton>("HyperlinkButtonRating").Content);
            // At launch only Normale is checked, and neither sex is chosen.
            Assert.Equal(new bool?[] { false, false, false, true, false },
                new[] { "rdoHomme", "rdoFemme", "rdoGracile", "rdoNormale", "rdoLarge" }.Select(name => Find<RadioButton>(name).IsChecked));
            Assert.All(Read(Results), Assert.Empty);
        }

        [Fact]
        public void InformationsShowsTheFormulas()
        {
            // Item 2 is Informations, whose ScrollViewer holds a single TextBlock.
            var text = (TextBlock)((ScrollViewer)((PanoramaItem)Panorama.Items[2]).Content).Content;
            Assert.StartsWith("L'équation de R.J. Lorentz (1930)\n", text.Text);
            Assert.Contains("IMG = 1,2 x IMC + 0,23 x A - 10,8 x S - 5,4", text.Text);
        }

        [Fact]
        public void WebSiteLinkOpensTheBrowser()
        {
            Tap("HyperlinkButtonWebSite");
            Assert.Equal("The phone opens the web browser at http://www.example.com/\n", Output.ToString());
        }

        [Fact]
        public void RatingLinkOpensTheReviewPage()
        {
            Tap("HyperlinkButtonRating");
            Assert.Equal("The phone opens the store's review page of Ideal_Weight.App\n", Output.ToString());
        }

        [Fact]
        public void EveryStringByKeyIsTheTypedOne()
        {
            foreach (PropertyInfo property in typeof(Texts).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                Assert.NotNull(property.GetValue(null));
                // Each string property of Texts must be non-null and equal to what the resource
                // manager gives for the same key under fr-FR.
                Assert.Equal(property.GetValue(null), Localization.TextsResourceManager.GetString(property.Name));
            }
        }
    }
}
