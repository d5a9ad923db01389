/*
 * Checks the computed ideal weights and mass indices by filling the page as a person would,
 * through taps and typing, and then reading each result field as text. The numbers have a decimal
 * comma because PhoneTest runs everything under fr-FR. Fill sets one complete set of inputs, and
 * each test then changes some of them. Categories types a series of weights and collects the
 * category label shown after each one.
 */
using System.Linq;
using Xunit;

namespace Ideal_Weight.App.Tests
{
    public class ComputeTests : PhoneTest
    {
        private static readonly string[] IdealWeights = { "txtIdealWeightLorentz", "txtIdealWeightBroca", "txtIdealWeightCreff", "txtIdealWeightMonnerot" };
        /// <summary>
        /// Each index is followed by its category label.
        /// </summary>
        private static readonly string[] Masses = { "txtIMC", "txtIMCTXT", "txtIMG", "txtIMGTXT" };

        /// <summary>
        /// This is a man of 35 with the given height in cm, a wrist of 16 and a weight of 70. The
        /// expected values below are worked from these inputs.
        /// </summary>
        private void Fill(string taille = "170")
        {
            Tap("rdoHomme");
            Type("txtAge", "35");
            Type("txtTaille", taille);
            Type("txtTourPoignet", "16");
            Type("txtPoids", "70");
        }

        // The category under the index for each weight typed in turn.
        private string[] Categories(string category, params string[] poids) =>
            poids.Select(p => { Type("txtPoids", p); return Text(category); }).ToArray();

        [Fact]
        public void IdealWeightsFollowSexAndBuild()
        {
            Type("txtAge", "35");
            Type("txtTaille", "170");
            // With no sex chosen and no wrist or weight typed, every result is still empty.
            Assert.All(Read(Results), Assert.Empty);
            Fill();
            Assert.Equal(new[] { "65", "70", "66,15", "67" }, Read(IdealWeights));
            Tap("rdoFemme");
            // Changing the sex changes Lorentz and Broca, while Creff and Monnerot stay the same.
            Assert.Equal(new[] { "62", "60", "66,15", "67" }, Read(IdealWeights));
            Tap("rdoGracile");
            // 59,54 and 72,77 are 0.9 and 1.1 times the normal build's 66,15, rounded to two
            // places.
            Assert.Equal("59,54", Text("txtIdealWeightCreff"));
            Tap("rdoLarge");
            Assert.Equal("72,77", Text("txtIdealWeightCreff"));
        }

        [Fact]
        public void MassIndicesFollowWeight()
        {
            Fill();
            // 70 / 1.7² = 24,22. The fat index is 1.2 × 24,22 + 0.23 × 35 − 10.8 × 1 − 5.4 = 20,92
            // for a man, and 31,72 once the 10.8 term drops for a woman.
            Assert.Equal(new[] { "24,22", "normal", "20,92", "Trop gras" }, Read(Masses));
            Tap("rdoFemme");
            Assert.Equal(new[] { "24,22", "normal", "31,72", "Trop gras" }, Read(Masses));
        }

        [Fact]
        public void MassIndexBandsExcludeTheirUpperBound()
        {
            // At 200 cm the index is a quarter of the weight: 15, 17.5, 20, 25, 32.5, 37.5, 42.5.
            Fill("200");
            Assert.Equal(new[] { "Dénutrition,", "Maigreur,", "normal", "Surpoids", "Obésité modérée", "Obésité maladive", "Obésité morbide" },
                Categories("txtIMCTXT", "60", "70", "80", "100", "130", "150", "170"));
        }

        [Fact]
        public void FatIndexBandsDependOnSex()
        {
            // At 200 cm and 35 years: 12.85, 15.85, 21.85 for a man; 23.65, 26.65, 32.65 for a woman.
            Fill("200");
            foreach (string sexe in new[] { "rdoHomme", "rdoFemme" })
            {
                Tap(sexe);
                // The woman's index is 10.8 higher, yet the same weights land in the same bands,
                // so the bands differ by sex.
                Assert.Equal(new[] { "Trop maigre", "normal", "Trop gras" }, Categories("txtIMGTXT", "70", "80", "100"));
            }
        }

        [Fact]
        public void DecimalCommaAndDotAreBothRead()
        {
            Fill();
            foreach (string separator in new[] { ",", "." })
            {
                Type("txtPoids", "70" + separator + "5");
                Type("txtTourPoignet", "16" + separator + "5");
                // 70.5 / 1.7² = 24,39 with either separator, and the wider wrist moves Monnerot
                // from 67 to 68.
                Assert.Equal(new[] { "24,39", "68" }, Read("txtIMC", "txtIdealWeightMonnerot"));
            }
        }

        [Fact]
        public void WristAndWeightAreOptional()
        {
            Fill();
            foreach (string poignet in new[] { "", "abc" })
            {
                Type("txtTourPoignet", poignet);
                // An empty or unreadable wrist blanks only Monnerot. The other three ideal weights
                // keep their values.
                Assert.Equal(new[] { "65", "70", "66,15", "" }, Read(IdealWeights));
            }
            Type("txtPoids", "");
            // Without a weight every mass result is empty, while the ideal weights stay.
            Assert.All(Read(Masses), Assert.Empty);
            Assert.Equal("65", Text("txtIdealWeightLorentz"));
        }

        [Fact]
        public void AgeAndHeightMustBeWholeNumbers()
        {
            // Each case starts from a full set of inputs and spoils one field. A decimal height
            // counts as unreadable, unlike the decimal weight and wrist that are accepted
            // elsewhere.
            foreach (var (field, text) in new[] { ("txtAge", ""), ("txtAge", "abc"), ("txtTaille", ""), ("txtTaille", "170.5"), ("txtTaille", "abc") })
            {
                Fill();
                Type(field, text);
                Assert.All(Read(Results), Assert.Empty);
            }
        }
    }
}
