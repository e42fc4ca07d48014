using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using InstallPackageReader;

namespace Installer
{
    /// <summary>
    /// Installs the package appended to the installer exe into MT4 data folders.
    /// </summary>
    internal static class InstallerEngine
    {
        /// <summary>
        /// Writes every file of the package into each directory, overwriting what is there, and
        /// records the uninstall entry. licenseFilePath is the installed licence terms file of the
        /// first directory and suggestedNextSoftwarePath the installer suggested next, written to a
        /// temporary folder; each is null when the package has none. Any failure throws.
        /// </summary>
        public static void Install(string packagePath, string[] mt4Directories, InstallationInfoWriter iiw, out string licenseFilePath, out string suggestedNextSoftwarePath)
        {
            licenseFilePath = null;
            suggestedNextSoftwarePath = null;

            using (var archive = InstallPackage.OpenArchive(packagePath))
            {
                if (archive == null)
                    throw new InvalidDataException("No install package is appended to " + packagePath + ".");

                var package = InstallPackage.FromArchive(archive);
                foreach (var entry in archive.Entries)
                {
                    // Folder entries have no name; the manifest and the next installer are not
                    // installed.
                    if (entry.Name.Length == 0 || entry.FullName == InstallPackage.ManifestEntryName || entry.FullName == package.NextInstallerEntryName)
                        continue;

                    foreach (var mt4Directory in mt4Directories)
                    {
                        var installedPath = GetInstalledPath(mt4Directory, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(installedPath));
                        entry.ExtractToFile(installedPath, true);
                        iiw.AddFile(installedPath);
                    }
                }

                if (!string.IsNullOrEmpty(package.LicenseEntryName))
                    licenseFilePath = GetInstalledPath(mt4Directories[0], package.LicenseEntryName);

                if (!string.IsNullOrEmpty(package.UninstallerEntryName))
                    iiw.UninstallerCommandLine = "\"" + GetInstalledPath(mt4Directories[0], package.UninstallerEntryName) + "\"";

                if (!string.IsNullOrEmpty(package.NextInstallerEntryName))
                {
                    var nextInstallerEntry = archive.GetEntry(package.NextInstallerEntryName);
                    var temporaryDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                    suggestedNextSoftwarePath = Path.Combine(temporaryDirectory, nextInstallerEntry.Name);
                    nextInstallerEntry.ExtractToFile(suggestedNextSoftwarePath);
                }
            }

            iiw.RemoveObsoleteInfo();
            iiw.Flush();
        }

        public static bool IsMT4Running()
        {
            return Process.GetProcessesByName("terminal").Length > 0;
        }

        public static bool IsTradePanelRunning()
        {
            return Process.GetProcessesByName("TradePanel").Length > 0;
        }

        /// <summary>
        /// Entry names use '/', whatever the system's separator.
        /// </summary>
        private static string GetInstalledPath(string mt4Directory, string entryName)
        {
            return Path.Combine(mt4Directory, entryName.Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
