using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Installer
{
    /// <summary>
    /// Finds MT4 data folders: those of the current user, and portable ones picked by hand.
    /// </summary>
    internal static class MT4Finder
    {
        /// <summary>
        /// Each folder under ApplicationData\MetaQuotes\Terminal that holds an MQL4 folder; MT5
        /// data folders and the shared Common folder hold none.
        /// </summary>
        public static MT4Installation[] Run(string indicatorFileName)
        {
            var terminalDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MetaQuotes", "Terminal");
            if (!Directory.Exists(terminalDirectory))
                return new MT4Installation[0];

            return Directory.GetDirectories(terminalDirectory)
                .Where(IsMT4Directory)
                .Select(d => Create(indicatorFileName, GetTerminalName(d), d, false))
                .ToArray();
        }

        /// <summary>
        /// The portable MT4 whose terminal.exe lies in directory; null when it is not MT4.
        /// </summary>
        public static MT4Installation RunForPortable(string indicatorFileName, string directory)
        {
            return IsMT4Directory(directory) ? Create(indicatorFileName, Path.GetFileName(directory), directory, true) : null;
        }

        private static bool IsMT4Directory(string directory)
        {
            return Directory.Exists(Path.Combine(directory, "MQL4"));
        }

        /// <summary>
        /// origin.txt (UTF-16) in a data folder holds the terminal's install path, whose last part
        /// names it; without that file the data folder's name is used.
        /// </summary>
        private static string GetTerminalName(string dataDirectory)
        {
            var originPath = Path.Combine(dataDirectory, "origin.txt");
            if (!File.Exists(originPath))
                return Path.GetFileName(dataDirectory);

            var installPath = File.ReadAllText(originPath, Encoding.Unicode).Trim().TrimEnd('\\', '/');
            return installPath.Substring(installPath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        private static MT4Installation Create(string indicatorFileName, string name, string directory, bool isPortableInstallation)
        {
            return new MT4Installation(
                name,
                directory,
                isPortableInstallation,
                IndicatorInstallation.FromTerminalDirectory(directory, indicatorFileName),
                IndicatorInstallation.FromTerminalDirectory(directory, "SynchroChart_Line.ex4"),
                IndicatorInstallation.FromTerminalDirectory(directory, "HT_Grid.ex4"),
                IndicatorInstallation.FromTerminalDirectory(directory, "HT_Line_Sync.ex4"));
        }
    }
}
