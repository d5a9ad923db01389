/*
 * Each test instance launches a fresh App through Phone with the culture set to fr-FR and standard
 * output captured in Output. Dispose then closes the app and restores the console. The helpers
 * find page elements by x:Name and act through Phone, so the app receives the same property
 * changes and events that a person's taps and typing would cause.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone;
using Xunit;

// The tests share Application.Current and standard output.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ideal_Weight.App.Tests
{
    // Launches the app as the phone does, in fr-FR, and acts on its page as a person would.
    public abstract class PhoneTest : IDisposable
    {
        private readonly TextWriter console = Console.Out;
        protected readonly StringWriter Output = new StringWriter();
        protected readonly App App;
        protected readonly MainPage Page;

        protected PhoneTest()
        {
            // This is set before App is created, so everything it loads and formats already sees
            // fr-FR.
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            Console.SetOut(Output);
            App = new App();
            Phone.Launch(App);
            Page = (MainPage)App.RootFrame.Content;
        }

        public void Dispose()
        {
            Phone.Close(App);
            Console.SetOut(console);
        }

        protected static readonly string[] Results = { "txtIdealWeightLorentz", "txtIdealWeightBroca", "txtIdealWeightCreff",
            "txtIdealWeightMonnerot", "txtIMC", "txtIMCTXT", "txtIMG", "txtIMGTXT" };

        protected T Find<T>(string name) => (T)Page.FindName(name);

        /// <summary>
        /// A name can be a TextBox or a TextBlock, so the results and their labels can be read
        /// alike.
        /// </summary>
        protected string Text(string name) => Page.FindName(name) is TextBox box ? box.Text : Find<TextBlock>(name).Text;

        protected string[] Read(params string[] names) => names.Select(Text).ToArray();

        protected void Tap(string name) => Phone.Tap(Page.FindName(name));

        protected void Type(string name, string text) => Phone.Type(Find<TextBox>(name), text);
    }
}
