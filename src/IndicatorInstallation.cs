using System;
using System.IO;
using System.Text;
using Installer.Properties;

namespace Installer
{
    public class IndicatorInstallation
    {
        public IndicatorInstallation(Version version)
        {
            this.Version = version;
        }

        public Version Version { get; }

        public static IndicatorInstallation FromTerminalDirectory(string mt4Directory, string indicatorBodyFileName)
        {
            var mql4IndicatorsPath = Path.Combine(mt4Directory, "MQL4", "Indicators");
            // indicator paths
            if (!Directory.Exists(mql4IndicatorsPath)) return null;

            // The search is recursive, so copies in subfolders count toward the match total.
            var files = Directory.GetFiles(mql4IndicatorsPath, indicatorBodyFileName, SearchOption.AllDirectories);
            if (files.Length == 0) return null;
            if (files.Length > 1) return new IndicatorInstallation(new Version());
            // found one - that's what we need!
            var versionDescription = GetVersionText(files[0]) ?? string.Empty;

            int i;
            // Only the leading run of digits and dots is kept. For "1.25 beta" the loop stops at
            // index 4, and the text parses as 1.25. Empty or non-numeric text leaves an empty
            // prefix, Version.Parse throws, and the catch falls back to 0.0.0.0.
            for (i = 0; i < versionDescription.Length; i++)
                if (!char.IsDigit(versionDescription[i]) && versionDescription[i] != '.')
                    break;

            IndicatorInstallation result;
            try
            {
                result = new IndicatorInstallation(Version.Parse(versionDescription.Substring(0, i)));
            }
            catch
            {
                result = new IndicatorInstallation(new Version(0, 0, 0, 0));
            }

            return result;
        }

        private static string GetVersionText(string indicatorFilePath)
        {
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(indicatorFilePath)))
                {
                    var firstByte = reader.ReadByte();
                    var secondByte = reader.ReadByte();
                    var thirdByte = reader.ReadByte();
                    // A file too short to supply these bytes throws inside the try and yields
                    // null.
                    if (firstByte != 69)
                        return null;
                    if (secondByte != 88)
                        return null;
                    if (thirdByte != 45)
                        return null;

                    reader.BaseStream.Position = 680; // Offset on NameVersion string
                    var rawVersionText = reader.ReadBytes(64);

                    // The 64 bytes decode as up to 32 UTF-16 characters, and zero padding is
                    // trimmed from both ends.
                    return Encoding.Unicode.GetString(rawVersionText).Trim('\0');
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
