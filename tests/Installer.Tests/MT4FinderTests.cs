/*
 * Builds throwaway MT4 data folders and checks the finder against them. Run scans the Terminal
 * folder that TestData points ApplicationData at, and each result becomes a list item whose text,
 * version column, warning flag and colour are asserted. RunForPortable is checked on one folder
 * given directly.
 */
using System.IO;
using System.Linq;
using System.Drawing;
using Xunit;

namespace Installer.Tests
{
    public class MT4FinderTests
    {
        [Fact]
        public void Run_ListsMT4DataFoldersWithNameVersionAndWarning()
        {
            var terminal = TestData.NewTerminalDirectory();
            // The expected names show that the origin path loses its trailing CRLF or backslash
            // before its last folder is taken, while C3, which has no origin.txt, is named by its
            // folder.
            TestData.AddMT4(terminal, "A1", @"C:\Program Files (x86)\XM MT4" + "\r\n", "CR1.ex4", "4.12 beta");
            TestData.AddMT4(terminal, "B2", @"C:\Program Files\Old MT4\", "SynchroChart_Line.ex4", "2.2");
            TestData.AddMT4(terminal, "C3", null);
            // Neither D4, which holds only MQL5, nor Common should be listed.
            Directory.CreateDirectory(Path.Combine(terminal, "D4", "MQL5"));
            Directory.CreateDirectory(Path.Combine(terminal, "Common", "Files"));

            var items = MT4Finder.Run("CR1.ex4").Select(Form1.MT4InstallationListItem.FromMT4Installation).OrderBy(i => i.Text).ToArray();

            Assert.Equal(new[] { "C3 (C3)", "Old MT4 (B2)", "XM MT4 (A1)" }, items.Select(i => i.Text));
            // Version "4.12 beta" is expected to read as "4.012", and folders without CR1.ex4 show
            // "---".
            Assert.Equal(new[] { "---", "---", "4.012" }, items.Select(i => i.SubItems[1].Text));
            Assert.Equal(new[] { false, true, false }, items.Select(i => i.HasIncompatibleSynchroChartLine));
            Assert.Equal(Color.Yellow, items[1].BackColor);
            Assert.All(items, i => Assert.False(i.IsPortableInstallation));
        }

        [Fact]
        public void RunForPortable_AcceptsOnlyAFolderWithMQL4()
        {
            var parent = TestData.NewDirectory();
            var portable = TestData.AddMT4(parent, "PortableMT4", null, "HT_Grid.ex4", "1.0");

            var mt4 = MT4Finder.RunForPortable("CR1.ex4", portable);

            Assert.Equal("PortableMT4", mt4.Name);
            Assert.True(mt4.IsPortableInstallation);
            Assert.NotNull(mt4.HtGrid);
            Assert.Null(mt4.CR1);
            Assert.Null(MT4Finder.RunForPortable("CR1.ex4", Directory.CreateDirectory(Path.Combine(parent, "NotMT4")).FullName));
        }
    }
}
