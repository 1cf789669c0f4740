namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// A Selvorio module driven over ACM: one object per area, all sharing the module's link.
    /// </summary>
    public class SelvorioModuleHost
    {
        public SelvorioModuleHostComm Comm { get; private set; }
        public SelvorioModuleSystemInformation SystemInformation { get; private set; }
        public SelvorioModuleWifi Wifi { get; private set; }
        public SelvorioModuleNetwork Network { get; private set; }
        public SelvorioModuleBt Bt { get; private set; }
        public SelvorioModuleBle Ble { get; private set; }

        public SelvorioModuleHost(SelvorioModuleHostComm comm)
        {
            Comm = comm;
            SystemInformation = new SelvorioModuleSystemInformation(comm);
            Wifi = new SelvorioModuleWifi(comm);
            Network = new SelvorioModuleNetwork(comm);
            Bt = new SelvorioModuleBt(comm);
            Ble = new SelvorioModuleBle(comm);
        }

        /// <summary>
        /// Ends the host's use of the module: drops every event subscriber and stops listening on
        /// the UART. The UART itself is left open for its owner.
        /// </summary>
        public void Clean()
        {
            SystemInformation.Clean();
            Wifi.Clean();
            Network.Clean();
            Bt.Clean();
            Ble.Clean();
            Comm.Sender.Dispose();
        }
    }
}
