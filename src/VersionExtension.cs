/*
 * Formats a Version either the default way or as the major number plus a three-digit minor, with
 * fixed text for the no-version and multiple-match markers.
 */
using System;
using System.Globalization;

namespace Installer
{
    static class VersionExtension
    {
        public static string ToString(this Version version, bool useMetaTraderVersionFormat)
        {
            if (!useMetaTraderVersionFormat)
                return version.ToString();

            if (version == null)
                return "---";
            if (version == new Version())
                return "Multiple";

            return version.Major.ToString("0", CultureInfo.InvariantCulture) + "." +
                   version.Minor.ToString("000", CultureInfo.InvariantCulture);
        }
    }
}
