/*
 * Starts the installer form in its three opening states and checks which panel shows, using
 * IsShown to look controls up by name. It also checks that the resource factory picks the Japanese
 * texts by culture and that both text sets use the same format placeholders.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Installer.MyResources;
using InstallPackageReader;
using Xunit;

namespace Installer.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Searches child controls too, and Single throws when the name is missing or appears
        /// twice, so a renamed control fails the test here.
        /// </summary>
        private static bool IsShown(Form form, string controlName)
        {
            return form.Controls.Find(controlName, true).Single().Visible;
        }

        [Fact]
        public void WithPackageAndMT4_OpensInitialPageCentredOnInstallerArgument()
        {
            // A fresh Terminal folder with one MT4 in it, so the initial page rather than the
            // no-MT4 page should open.
            TestData.AddMT4(TestData.NewTerminalDirectory(), "A1", @"C:\MT4");
            var package = InstallPackage.FromFile(TestData.NewPackagedExe("package.ini", TestData.Manifest));

            // The argument gives the screen point where the form's centre is expected, checked
            // below using integer halves of the width and height.
            using (var form = Program.CreateForm(package, new[] { "/installer:400,300" }))
            {
                form.Show();

                Assert.True(IsShown(form, "panelInitialPage"));
                Assert.False(IsShown(form, "panelExpertInstallation"));
                Assert.False(IsShown(form, "panelNoMT4Found"));
                Assert.Equal(string.Format(Program.Resources.Form1_InitialPageTitleHowDoYouWantToInstall, "CR1"), form.Controls.Find("labelInstallMethodTitle", true).Single().Text);
                Assert.Equal(400, form.Left + form.Width / 2);
                Assert.Equal(300, form.Top + form.Height / 2);
            }
        }

        [Fact]
        public void WithoutPackage_OpensExpertPageWithInstallDisabled()
        {
            using (var form = Program.CreateForm(null, new string[0]))
            {
                form.Show();

                Assert.True(IsShown(form, "panelExpertInstallation"));
                Assert.False(IsShown(form, "panelInitialPage"));
                Assert.False(form.Controls.Find("buttonInstall", true).Single().Enabled);
            }
        }

        [Fact]
        public void NoMT4Found_OpensNoMT4PageWhosePortableButtonLeadsToExpertPage()
        {
            // An empty Terminal folder, so no MT4 is found.
            TestData.NewTerminalDirectory();
            var package = InstallPackage.FromFile(TestData.NewPackagedExe("package.ini", TestData.Manifest));

            using (var form = Program.CreateForm(package, new string[0]))
            {
                form.Show();
                Assert.True(IsShown(form, "panelNoMT4Found"));

                ((Button)form.Controls.Find("buttonIHavePortableInstallations", true).Single()).PerformClick();

                Assert.True(IsShown(form, "panelExpertInstallation"));
                Assert.False(IsShown(form, "panelNoMT4Found"));
            }
        }

        [Theory]
        [InlineData("ja", true)]
        [InlineData("ja-JP", true)]
        [InlineData("en-US", false)]
        public void ResourceFactory_ChoosesJapaneseTextsOnlyForJapanese(string culture, bool japanese)
        {
            var resources = ResourceFactory.Get(new CultureInfo(culture));

            Assert.Equal(japanese, resources is JapaneseResources);
            // AppTitle is the same in both languages.
            Assert.Equal("CR1", resources.AppTitle);
        }

        /// <summary>
        /// The English texts keep the format placeholders of the Japanese ones, so string.Format
        /// fills them alike.
        /// </summary>
        [Fact]
        public void DefaultTexts_KeepThePlaceholdersOfTheJapaneseTexts()
        {
            IMyResources english = new DefaultResources(), japanese = new JapaneseResources();
            foreach (var property in typeof(IMyResources).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                // Collects each distinct single-digit placeholder, sorted and joined, so "{1} of
                // {0} {0}" gives "{0},{1}" and neither the order nor repetition within a text
                // matters.
                string Placeholders(IMyResources r) => string.Join(",", Regex.Matches((string)property.GetValue(r), @"\{\d\}").Cast<Match>().Select(m => m.Value).Distinct().OrderBy(v => v));
                // The property name is the failure message, naming the text whose placeholders
                // differ.
                Assert.True(Placeholders(english) == Placeholders(japanese), property.Name);
            }
        }
    }
}
