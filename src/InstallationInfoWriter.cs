/*
 * Records the files an install put on disk and writes a per-user uninstall entry to the registry.
 * Callers add paths with AddFile, can check them with Verify, set UninstallerCommandLine and then
 * call Flush. Flush writes the display values under the AppGuid key and a Files subtree that lists
 * every recorded path grouped by directory. RemoveObsoleteInfo deletes the entry kept under the
 * older GUID. Only AddFile fills installedFiles, and only Verify fills failedFiles.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace Installer
{
    internal class InstallationInfoWriter
    {
        internal const string ObsoleteAppGuid = @"{DB3105BD-8459-4157-B299-0923D945F855}";
        internal const string AppGuid = @"{9716D6D7-A1E8-4DD9-8181-95CA3EA094E1}";
        /// <summary>
        /// Subkeys of this path under HKEY_CURRENT_USER are the per-user entries that Windows reads
        /// to list installed programs.
        /// </summary>
        private const string UninstallInfoKeyName = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";

        private readonly List<InstalledFileInfo> installedFiles = new List<InstalledFileInfo>();
        private readonly List<InstalledFileInfo> failedFiles = new List<InstalledFileInfo>();

        public InstallationInfoWriter(string appName, string version, string publisherName)
        {
            this.AppName = appName;
            this.Version = version;
            this.PublisherName = publisherName;
        }

        public string AppName { get; }
        public string Version { get; }
        public string PublisherName { get; }

        public string UninstallerCommandLine { get; set; }

        public IEnumerable<InstalledFileInfo> InstalledFiles => installedFiles;
        public IEnumerable<InstalledFileInfo> FailedFiles => failedFiles;

        /// <summary>
        /// The path is split so that Flush can group files by directory. A bare file name gives an
        /// empty directory.
        /// </summary>
        public void AddFile(string pathToInstalledFile)
        {
            var directory = Path.GetDirectoryName(pathToInstalledFile);
            var fileName = Path.GetFileName(pathToInstalledFile);
            installedFiles.Add(new InstalledFileInfo(directory, fileName));
        }

        public bool Verify()
        {
            // Returns true when every added path exists, which includes the case where nothing was
            // added. Missing paths are appended to FailedFiles.
            foreach (var fileInfo in installedFiles)
                if (!File.Exists(Path.Combine(fileInfo.Directory, fileInfo.FileName)))
                    failedFiles.Add(fileInfo);

            return failedFiles.Count == 0;
        }

        public void RemoveObsoleteInfo()
        {
            // CreateSubKey opens the Uninstall key and creates it if it is absent. The false
            // argument makes a missing old entry a no-op. Unlike in Flush, exceptions here reach
            // the caller.
            using (var uninstallRegistryKey = Registry.CurrentUser.CreateSubKey(UninstallInfoKeyName))
            {
                if (uninstallRegistryKey == null) return;

                uninstallRegistryKey.DeleteSubKeyTree(ObsoleteAppGuid, false);
            }
        }

        public void Flush()
        {
            try
            {
                using (var uninstallRegistryKey =
                       Registry.CurrentUser.CreateSubKey(UninstallInfoKeyName + @"\" + AppGuid))
                {
                    if (uninstallRegistryKey == null) return;

                    uninstallRegistryKey.SetValue("DisplayName", AppName);
                    uninstallRegistryKey.SetValue("DisplayVersion", Version);
                    uninstallRegistryKey.SetValue("Publisher", PublisherName);
                    // UninstallerCommandLine must be set first. A null value makes SetValue throw,
                    // the catch below swallows the exception, and the Files subtree is never
                    // written.
                    uninstallRegistryKey.SetValue("UninstallString", UninstallerCommandLine);

                    FlushFilesPart(uninstallRegistryKey);
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                // No UAC. Couldn't write info in registry.
                // Suppress exception and return silently leaving the app working.
            }
            catch
            {
                // Suppress any other exception. Leave the app working
            }
        }

        private void FlushFilesPart(RegistryKey rootKey)
        {
            // Example: C:\a\x.ex4, C:\b\z.ex4 and C:\a\y.dll become Dir0 with Path C:\a, File0
            // x.ex4 and File1 y.dll, then Dir1 with Path C:\b and File0 z.ex4. The groups keep the
            // order in which each directory first appears.
            var filesGroupedByDirectories = installedFiles.GroupBy(f => f.Directory);

            using (var filesKey = rootKey.CreateSubKey("Files"))
            {
                if (filesKey == null) return;

                var directoryNum = 0;
                foreach (var filesGroup in filesGroupedByDirectories)
                {
                    using (var directoryKey = filesKey.CreateSubKey("Dir" + directoryNum))
                    {
                        if (directoryKey == null) continue;

                        directoryKey.SetValue("Path", filesGroup.Key);

                        var fileCounter = 0;
                        foreach (var fileInfo in filesGroup)
                        {
                            directoryKey.SetValue("File" + fileCounter, fileInfo.FileName);
                            fileCounter++;
                        }
                    }

                    // The counter advances even when a directory key could not be created, so
                    // numbering always follows the group order.
                    directoryNum++;
                }
            }
        }

        public class InstalledFileInfo
        {
            public InstalledFileInfo(string directory, string fileName)
            {
                this.Directory = directory;
                this.FileName = fileName;
            }

            public string Directory { get; }
            public string FileName { get; }
        }
    }
}
