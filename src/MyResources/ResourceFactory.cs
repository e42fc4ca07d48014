/*
 * Returns Japanese resources for culture names "ja" or "ja-JP", and the default set for every
 * other culture.
 */
using System.Globalization;

namespace Installer.MyResources
{
    internal static class ResourceFactory
    {
        public static IMyResources Get(CultureInfo culture)
        {
            switch (culture.Name)
            {
                case "ja":
                case "ja-JP":
                    return new JapaneseResources();
            }

            return new DefaultResources();
        }
    }
}
