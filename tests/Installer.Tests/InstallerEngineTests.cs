/*
 * Exercises InstallerEngine and InstallPackage against packaged exes that TestData builds. The
 * tests cover a full install into two data folders with its registry uninstall entry, the null and
 * InvalidDataException outcomes of reading a package, and process detection by name. The install
 * test reads the current user's registry, and the process test copies /bin/sleep.
 */
using System.Diagnostics;
using System.IO;
using InstallPackageReader;
using Microsoft.Win32;
using Xunit;

namespace Installer.Tests
{
    public class InstallerEngineTests
    {
        [Fact]
        public void Install_WritesEveryFileIntoEachFolderAndRecordsTheUninstallEntry()
        {
            // Arguments alternate entry name and content; the three optional manifest keys make
            // every branch of Install run.
            var exe = TestData.NewPackagedExe(
                "package.ini", TestData.Manifest + "License=CR1/License.txt\nUninstaller=CR1/Uninstall.exe\nNextInstaller=Next.exe\n",
                "MQL4/Indicators/CR1.ex4", "indicator",
                "CR1/License.txt", "terms",
                "CR1/Uninstall.exe", "uninstaller",
                "Next.exe", "next");
            var parent = TestData.NewDirectory();
            var directories = new[] { TestData.AddMT4(parent, "A", null), TestData.AddMT4(parent, "B", null) };
            var iiw = new InstallationInfoWriter("CR1", "4.12", "Example");

            InstallerEngine.Install(exe, directories, iiw, out var licensePath, out var nextInstallerPath);

            foreach (var directory in directories)
            {
                Assert.Equal("indicator", File.ReadAllText(Path.Combine(directory, "MQL4", "Indicators", "CR1.ex4")));
                // Install skips the manifest and the next installer, so neither lands in any data
                // folder.
                Assert.False(File.Exists(Path.Combine(directory, "package.ini")));
                Assert.False(File.Exists(Path.Combine(directory, "Next.exe")));
            }
            Assert.True(iiw.Verify());
            // The licence path is built from the first folder only.
            Assert.Equal(Path.Combine(directories[0], "CR1", "License.txt"), licensePath);
            Assert.Equal("next", File.ReadAllText(nextInstallerPath));
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + InstallationInfoWriter.AppGuid))
            {
                Assert.Equal("\"" + Path.Combine(directories[0], "CR1", "Uninstall.exe") + "\"", key.GetValue("UninstallString"));
                // Dir0 holds the indicator's folder as Path, and File0 holds its file name.
                using (var dir0 = key.OpenSubKey(@"Files\Dir0"))
                {
                    Assert.Equal(Path.Combine(directories[0], "MQL4", "Indicators"), dir0.GetValue("Path"));
                    Assert.Equal("CR1.ex4", dir0.GetValue("File0"));
                }
            }
        }

        [Fact]
        public void InstallPackage_IsNullWithNothingAppendedAndCorruptWithoutManifestOrKey()
        {
            // With no entries given, nothing is appended, so no archive opens and FromFile returns
            // null.
            Assert.Null(InstallPackage.FromFile(TestData.NewPackagedExe()));
            Assert.Throws<InvalidDataException>(() => InstallPackage.FromFile(TestData.NewPackagedExe("MQL4/Indicators/CR1.ex4", "x")));
            // This manifest lacks IndicatorFile, so GetRequired throws.
            Assert.Throws<InvalidDataException>(() => InstallPackage.FromFile(TestData.NewPackagedExe("package.ini", "SoftwareName=CR1\nVersion=1\nPublisher=P\n")));
            Assert.Equal("4.12", InstallPackage.FromFile(TestData.NewPackagedExe("package.ini", TestData.Manifest)).VersionText);
        }

        [Fact]
        public void IsMT4Running_SeesAProcessNamedTerminal()
        {
            // Assumes that no process named terminal is already running.
            Assert.False(InstallerEngine.IsMT4Running());

            var terminal = Path.Combine(TestData.NewDirectory(), "terminal");
            File.Copy("/bin/sleep", terminal);
            // GetProcessesByName matches the file name, so the copied binary counts as "terminal"
            // while it sleeps for 30 seconds.
            using (var process = Process.Start(terminal, "30"))
            {
                try
                {
                    Assert.True(InstallerEngine.IsMT4Running());
                }
                finally
                {
                    // Killing in finally keeps the process from outliving a failed assertion.
                    process.Kill();
                }
            }
        }
    }
}
