using System;
using Utilities;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// A BLE link to Address went up or down (from the BLE connection status indication).
    /// </summary>
    public class SelvorioModuleBleConnectedEventArgs : EventArgs
    {
        public MacAddress Address { get; private set; }
        public bool IsConnected { get; private set; }

        public SelvorioModuleBleConnectedEventArgs(MacAddress address, bool isConnected)
        {
            Address = address;
            IsConnected = isConnected;
        }
    }
}
