/*
 * Describes a traffic source as a source MAC address with an ordered list of VLAN tags, and the
 * two subclasses add an IPv4 or IPv6 source address. ToString joins the parts with " <> ": the MAC
 * first, then each tag in list order, then the IP address. For example, a MAC, one tag and an
 * address give three parts.
 */
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlUtilSource
    {
        public MacAddress MacSa { get; set; }
        public List<FlEthVlan> Tags { get; private set; }

        public FlUtilSource()
            :this(new MacAddress(), new FlEthVlan[0])
        {
        }

        public FlUtilSource(MacAddress macSa)
            :this(macSa, new FlEthVlan[0])
        {
        }

        public FlUtilSource(MacAddress macSa, FlEthVlan[] tags)
        {
            MacSa = macSa;
            Tags = new List<FlEthVlan>();
            // The tags are copied into a new list, so later changes to the caller's array do not
            // affect Tags; a null array throws.
            Tags.AddRange(tags);
        }

        public string Description()
        {
            return ClassPrinter.WriteObject(this);
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(MacSa.ToString());

            Tags.ForEach(t => sb.Append(" <> " + t.ToString()));

            return sb.ToString();
        }
    }

    public class FlUtilSourceIpv4 : FlUtilSource
    {
        public IpAddress IpSa { get; set; }

        /// <summary>
        /// Runs the base default constructor first, so MacSa is a new address and Tags is empty.
        /// </summary>
        public FlUtilSourceIpv4()
        {
            IpSa = new IpAddress();
        }

        public FlUtilSourceIpv4(MacAddress macSa, IpAddress ipSa, params FlEthVlan[] tags) :
            base(macSa, tags)
        {
            IpSa = ipSa;
        }
        
        public override string ToString()
        {
            return base.ToString() + " <> " + IpSa.ToString();
        }
    }

    public class FlUtilSourceIpv6 : FlUtilSource
    {
        public Ipv6Address IpSa { get; set; }

        public FlUtilSourceIpv6()
        {
            IpSa = new Ipv6Address();
        }

        public FlUtilSourceIpv6(MacAddress macSa, Ipv6Address ipSa, params FlEthVlan[] tags):
            base(macSa, tags)
        {
            IpSa = ipSa;
        }

        public override string ToString()
        {
            return base.ToString() + " <> " + IpSa.ToString();
        }
    }
}
