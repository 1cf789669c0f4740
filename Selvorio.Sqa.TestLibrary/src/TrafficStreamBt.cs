/*
 * Bluetooth traffic stream addressed to a peer MAC; ToString adds that MAC to the base
 * description.
 */
using System;
using System.Text;
using Utilities;

namespace Selvorio.Sqa.TestLibrary
{
    public class TrafficStreamBt : TrafficStream
    {
        public MacAddress DestinationMac { get; set; }
        /// <summary>
        /// Not set by the constructor, so it holds the type's default value until assigned.
        /// </summary>
        public SelvorioControlMode mode { get; set; }

        public TrafficStreamBt(MacAddress mac)
        {
            this.DestinationMac = mac;
            this.Type = TrafficStreamType.Bt;
        }


        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(base.ToString());
            builder.AppendLine("Destination MAC:"+DestinationMac.ToString());
            return builder.ToString();
        }
    }
}
