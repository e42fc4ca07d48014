namespace Installer
{
    /// <summary>
    /// One MT4 data folder, with the indicators found in it; each indicator is null where it is
    /// absent.
    /// </summary>
    public class MT4Installation
    {
        public MT4Installation(
            string name,
            string mt4Directory,
            bool isPortableInstallation,
            IndicatorInstallation cr1,
            IndicatorInstallation synchroChartLine,
            IndicatorInstallation htGrid,
            IndicatorInstallation htLineSync)
        {
            this.Name = name;
            this.MT4Directory = mt4Directory;
            this.IsPortableInstallation = isPortableInstallation;
            this.CR1 = cr1;
            this.SynchroChartLine = synchroChartLine;
            this.HtGrid = htGrid;
            this.HtLineSync = htLineSync;
        }

        public string Name { get; }
        public string MT4Directory { get; }
        public bool IsPortableInstallation { get; }
        /// <summary>
        /// The install package's own indicator.
        /// </summary>
        public IndicatorInstallation CR1 { get; }
        public IndicatorInstallation SynchroChartLine { get; }
        public IndicatorInstallation HtGrid { get; }
        public IndicatorInstallation HtLineSync { get; }
    }
}
