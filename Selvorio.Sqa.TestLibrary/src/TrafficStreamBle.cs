/*
 * BLE traffic stream addressed to a peer MAC, with an optional handle on that peer and a flag
 * recording whether to send by handle.
 */
using System;
using System.Text;
using Utilities;

namespace Selvorio.Sqa.TestLibrary
{
    public class TrafficStreamBle : TrafficStream
    {
        public bool SendbyHandle { get; set; }
        public MacAddress DestinationMac { get; set; }
        public UInt16 Destinationhandle { get; set; }
      
        /// <summary>
        /// Address-only form: SendbyHandle is false and Destinationhandle stays 0.
        /// </summary>
        public TrafficStreamBle(MacAddress mac)
        {
            this.Type = TrafficStreamType.Ble;
            this.DestinationMac = mac;
            this.SendbyHandle = false;
        }

        /// <summary>
        /// byHandle is stored as SendbyHandle, and handle is kept whatever its value.
        /// </summary>
        public TrafficStreamBle(MacAddress mac,UInt16 handle,bool byHandle)
        {
            this.Type = TrafficStreamType.Ble;
            this.DestinationMac = mac;
            this.Destinationhandle = handle;
            this.SendbyHandle = byHandle;
        }

        /// <summary>
        /// Adds the destination MAC to the base text; the handle is not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(base.ToString());
            builder.AppendLine("Destination MAC:" + DestinationMac.ToString());
            return builder.ToString();
        }
    }
}
