using System;
using Utilities;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// Data the module received over classic BT from Address.
    /// </summary>
    public class SelvorioModuleBtReceiveDataEventArgs : EventArgs
    {
        public MacAddress Address { get; private set; }
        public byte[] Data { get; private set; }

        public SelvorioModuleBtReceiveDataEventArgs(MacAddress address, byte[] data)
        {
            Address = address;
            Data = data;
        }
    }
}
