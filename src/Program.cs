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
}
