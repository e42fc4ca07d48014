using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Installer.MyResources;
using InstallPackageReader;

namespace Installer
{
    /// <summary>
    /// Process exit codes of the installer.
    /// </summary>
    public enum InstallerResultCode
    {
        NoError = 0,
        ErrorMT4IsRunning = 1,
        ErrorPackageIsCorrupted = 2,
        PreconditionsAreNotMet = 3,
        ErrorTradePanelIsRunning = 4,
        /// <summary>
        /// (1 &lt;&lt; 16) - 1 = 65535, the largest 16-bit value, kept clear of the small specific
        /// codes.
        /// </summary>
        ErrorUnexpected = (1 << 16) - 1
    }

    internal static class Program
    {
        private const string InstallerArgumentPrefix = "/installer:";

        /// <summary>
        /// The texts, fonts and links of the UI, chosen once from the culture the installer
        /// starts under.
        /// </summary>
        public static IMyResources Resources { get; } = ResourceFactory.Get(CultureInfo.CurrentUICulture);

        /// <summary>
        /// The running exe carries the install package; an exe with nothing appended opens the
        /// window with nothing to install.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                InstallPackage installPackage;
                try
                {
                    installPackage = InstallPackage.FromFile(typeof(Program).Assembly.Location);
                }
                catch (Exception)
                {
                    return (int)InstallerResultCode.ErrorPackageIsCorrupted;
                }

                Application.Run(CreateForm(installPackage, args));
                return (int)InstallerResultCode.NoError;
            }
            catch (Exception)
            {
                return (int)InstallerResultCode.ErrorUnexpected;
            }
        }

        /// <summary>
        /// Scans for MT4 and builds the window. "/installer:x,y", given by the installer that
        /// suggested this one, centres the window on x,y.
        /// </summary>
        internal static Form1 CreateForm(InstallPackage installPackage, string[] args)
        {
            var iiw = installPackage == null
                ? null
                : new InstallationInfoWriter(installPackage.SoftwareName, installPackage.VersionText, installPackage.Publisher);
            var mt4s = installPackage == null ? new MT4Installation[0] : MT4Finder.Run(installPackage.IndicatorFileName);
            var form = new Form1(installPackage, mt4s, iiw);

            var centre = args.FirstOrDefault(a => a.StartsWith(InstallerArgumentPrefix, StringComparison.OrdinalIgnoreCase));
            if (centre != null)
            {
                var xy = centre.Substring(InstallerArgumentPrefix.Length).Split(',');
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(
                    int.Parse(xy[0], CultureInfo.InvariantCulture) - form.Width / 2,
                    int.Parse(xy[1], CultureInfo.InvariantCulture) - form.Height / 2);
            }

            return form;
        }
    }
}
