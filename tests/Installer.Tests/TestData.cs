using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

// The tests point ApplicationData at folders of their own and create forms, so they run one at a
// time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Installer.Tests
{
    /// <summary>
    /// Made-up MT4 data folders and install packages for the tests.
    /// </summary>
    internal static class TestData
    {
        public const string Manifest = "SoftwareName=CR1\nVersion=4.12\nPublisher=Example\nIndicatorFile=CR1.ex4\n";

        public static string NewDirectory()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "installer-tests", Path.GetRandomFileName())).FullName;
        }

        /// <summary>
        /// Points ApplicationData (XDG_CONFIG_HOME under Mono) at a new folder and returns its
        /// MetaQuotes/Terminal folder.
        /// </summary>
        public static string NewTerminalDirectory()
        {
            var applicationData = NewDirectory();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", applicationData);
            return Directory.CreateDirectory(Path.Combine(applicationData, "MetaQuotes", "Terminal")).FullName;
        }

        /// <summary>
        /// An MT4 data folder holding indicators given as (file name, version) pairs.
        /// </summary>
        public static string AddMT4(string parent, string name, string origin, params string[] indicatorsAndVersions)
        {
            var directory = Path.Combine(parent, name);
            var indicators = Directory.CreateDirectory(Path.Combine(directory, "MQL4", "Indicators")).FullName;
            if (origin != null)
                File.WriteAllText(Path.Combine(directory, "origin.txt"), origin, Encoding.Unicode);
            for (var i = 0; i < indicatorsAndVersions.Length; i += 2)
                File.WriteAllBytes(Path.Combine(indicators, indicatorsAndVersions[i]), Ex4(indicatorsAndVersions[i + 1]));
            return directory;
        }

        /// <summary>
        /// An .ex4 header: "EX-", then the version text in UTF-16 at offset 680.
        /// </summary>
        public static byte[] Ex4(string version)
        {
            var bytes = new byte[800];
            Encoding.ASCII.GetBytes("EX-").CopyTo(bytes, 0);
            Encoding.Unicode.GetBytes(version).CopyTo(bytes, 680);
            return bytes;
        }

        /// <summary>
        /// A copy of the installer exe with a zip archive of the given (name, text) entries
        /// appended; none gives the exe with nothing appended.
        /// </summary>
        public static string NewPackagedExe(params string[] entriesAndTexts)
        {
            var exe = Path.Combine(NewDirectory(), "Installer.exe");
            File.Copy(typeof(Program).Assembly.Location, exe);
            if (entriesAndTexts.Length == 0)
                return exe;

            using (var archive = new ZipArchive(new FileStream(exe, FileMode.Append), ZipArchiveMode.Create))
            {
                for (var i = 0; i < entriesAndTexts.Length; i += 2)
                {
                    using (var writer = new StreamWriter(archive.CreateEntry(entriesAndTexts[i]).Open()))
                        writer.Write(entriesAndTexts[i + 1]);
                }
            }

            return exe;
        }
    }
}
