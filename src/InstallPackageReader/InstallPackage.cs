using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace InstallPackageReader
{
    /// <summary>
    /// The install package: a zip archive appended to the installer exe. Its manifest
    /// package.ini holds Key=Value lines; every other entry is a file to install, at its path
    /// relative to an MT4 data folder.
    /// </summary>
    public class InstallPackage
    {
        public const string ManifestEntryName = "package.ini";

        private InstallPackage(IDictionary<string, string> manifest)
        {
            this.SoftwareName = GetRequired(manifest, "SoftwareName");
            this.VersionText = GetRequired(manifest, "Version");
            this.Publisher = GetRequired(manifest, "Publisher");
            this.IndicatorFileName = GetRequired(manifest, "IndicatorFile");
            manifest.TryGetValue("License", out var license);
            manifest.TryGetValue("Uninstaller", out var uninstaller);
            manifest.TryGetValue("NextInstaller", out var nextInstaller);
            this.LicenseEntryName = license;
            this.UninstallerEntryName = uninstaller;
            this.NextInstallerEntryName = nextInstaller;
        }

        public string SoftwareName { get; }
        public string VersionText { get; }
        public string Publisher { get; }
        /// <summary>
        /// File name of the package's indicator, whose installed version the list shows.
        /// </summary>
        public string IndicatorFileName { get; }
        /// <summary>
        /// Entry names of the licence terms, the uninstaller and the installer suggested next;
        /// null when the manifest names none.
        /// </summary>
        public string LicenseEntryName { get; }
        public string UninstallerEntryName { get; }
        public string NextInstallerEntryName { get; }

        /// <summary>
        /// Null when nothing is appended to the file; a package without a usable manifest throws
        /// InvalidDataException.
        /// </summary>
        public static InstallPackage FromFile(string path)
        {
            using (var archive = OpenArchive(path))
            {
                return archive == null ? null : FromArchive(archive);
            }
        }

        /// <summary>
        /// Opens the archive appended to the file, or returns null when there is none.
        /// </summary>
        public static ZipArchive OpenArchive(string path)
        {
            var stream = File.OpenRead(path);
            try
            {
                return new ZipArchive(stream, ZipArchiveMode.Read);
            }
            catch (InvalidDataException)
            {
                stream.Dispose();
                return null;
            }
        }

        public static InstallPackage FromArchive(ZipArchive archive)
        {
            var manifestEntry = archive.GetEntry(ManifestEntryName);
            if (manifestEntry == null)
                throw new InvalidDataException("The install package has no " + ManifestEntryName + ".");

            var manifest = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var reader = new StreamReader(manifestEntry.Open()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var separator = line.IndexOf('=');
                    if (separator > 0)
                        manifest[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }

            return new InstallPackage(manifest);
        }

        private static string GetRequired(IDictionary<string, string> manifest, string key)
        {
            if (!manifest.TryGetValue(key, out var value) || value.Length == 0)
                throw new InvalidDataException("The install package's manifest has no " + key + ".");

            return value;
        }
    }
}
