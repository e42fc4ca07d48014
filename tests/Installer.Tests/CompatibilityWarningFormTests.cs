/*
 * Checks, through the real form that Program.CreateForm builds, that selecting a list row flagged
 * with incompatible indicators opens a CompatibilityWarningForm owned by the main form and showing
 * that row's warning text. It also checks that selecting a row without such indicators disposes
 * the warning.
 */
using System.Linq;
using System.Windows.Forms;
using InstallPackageReader;
using Xunit;

namespace Installer.Tests
{
    public class CompatibilityWarningFormTests
    {
        [Fact]
        public void SelectingARowWithIncompatibleIndicatorsShowsTheWarningAndAPlainRowClosesIt()
        {
            var terminal = TestData.NewTerminalDirectory();
            // Only A1 is given HT_Line_Sync.ex4, so exactly one row is expected to be flagged;
            // Single throws otherwise.
            TestData.AddMT4(terminal, "A1", null, "HT_Line_Sync.ex4", "1.0");
            TestData.AddMT4(terminal, "B2", null);
            var package = InstallPackage.FromFile(TestData.NewPackagedExe("package.ini", TestData.Manifest));

            using (var form = Program.CreateForm(package, new string[0]))
            {
                form.Show();
                ((Button)form.Controls.Find("buttonExpertInstallation", true).Single()).PerformClick();
                var items = ((ListView)form.Controls.Find("listView1", true).Single()).Items.Cast<Form1.MT4InstallationListItem>().ToArray();
                var incompatible = items.Single(i => i.HasIncompatibleIndicators);

                incompatible.Selected = true;
                // OwnedForms.Single fails the test if no warning is open, or if more than one is.
                var warning = Assert.IsType<CompatibilityWarningForm>(form.OwnedForms.Single());
                Assert.Contains(incompatible.GetCompatibilityWarningText(), warning.Controls.Cast<Control>().Select(c => c.Text));

                items.Single(i => !i.HasIncompatibleIndicators).Selected = true;
                Assert.True(warning.IsDisposed);
            }
        }
    }
}
