using System;
using Utilities;

namespace Selvorio.Comm.Module
{
    /// <summary>
    /// Data a BLE peer at Address wrote to the module's attribute handle.
    /// </summary>
    public class SelvorioModuleBleReceiveDataByHandleEventArgs : EventArgs
    {
        public MacAddress Address { get; private set; }
        public ushort handle { get; private set; }
        public byte[] Data { get; private set; }

        public SelvorioModuleBleReceiveDataByHandleEventArgs(MacAddress address, ushort handle, byte[] data)
        {
            Address = address;
            this.handle = handle;
            Data = data;
        }
    }
}
