/*
 * Describes five built-in network types as structures for the metadata framework: port labels,
 * VLAN tags, IPv6 and IPv4 addresses, and MAC addresses. Each descriptor's GetFields builds a
 * fresh array of private field descriptors. Each field descriptor reads and writes one member of
 * the parent value through its GetValue and SetValue overrides. Field names and texts come from
 * the arguments passed to the FieldDescriptor constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.MetaStructure.Framework.WellKnownTypeDesc
{
    class PortLabelDescriptor : WellKnownStructureDescriptorBase<PortLabel>
    {
        public PortLabelDescriptor()
            : base("PortLabel", "Port Label")
        {
        }

        /// <summary>
        /// A port label has two fields, listed MAC address first and port number second; a new
        /// array is built on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
			{
				new MacAddressFieldDescriptor(),
				new PortNumberFieldDescriptor(),
			};
        }

        /// <summary>
        /// Exposes the 16-bit port number, so values range from 0 to 65535.
        /// </summary>
        private class PortNumberFieldDescriptor : FieldDescriptor<ushort, PortLabel>
        {
            public PortNumberFieldDescriptor()
                : base("PortNumber", "Port Number",
                    "The number of the port")
            {
            }

            public override ushort GetValue(PortLabel parent)
            {
                return parent.PortNumber;
            }

            public override void SetValue(PortLabel parent, ushort value)
            {
                parent.PortNumber = value;
            }
        }

        /// <summary>
        /// Exposes the label's MAC address as a whole MacAddress value, which MacAddressDescriptor
        /// in turn describes by its bytes.
        /// </summary>
        private class MacAddressFieldDescriptor : FieldDescriptor<MacAddress, PortLabel>
        {
            public MacAddressFieldDescriptor()
                : base("MacAddress", "MAC Address",
                    "The MAC address of the device")
            {
            }

            public override MacAddress GetValue(PortLabel parent)
            {
                return parent.MacAddress;
            }

            public override void SetValue(PortLabel parent, MacAddress value)
            {
                parent.MacAddress = value;
            }
        }
    }

    class VlanTagDescriptor : WellKnownStructureDescriptorBase<VlanTag>
    {
        public VlanTagDescriptor()
            : base("VlanTag", "VLAN Tag")
        {
        }

        /// <summary>
        /// A VLAN tag is described as a single field holding the full 16-bit value.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
			{
				new ValueFieldDescriptor(),
			};
        }

        private class ValueFieldDescriptor : FieldDescriptor<ushort, VlanTag>
        {
            public ValueFieldDescriptor()
                : base("Value", "Value",
                    "The full tag value")
            {
            }

            /// <summary>
            /// The read goes through ToU16, while the write assigns the vlan member directly.
            /// </summary>
            public override ushort GetValue(VlanTag parent)
            {
                return parent.ToU16();
            }

            public override void SetValue(VlanTag parent, ushort value)
            {
                parent.vlan = value;
            }
        }
    }

    class Ipv6AddressDescriptor : WellKnownStructureDescriptorBase<Ipv6Address>
    {
        public Ipv6AddressDescriptor()
            : base("IPv6Address", "IPv6 Address")
        {
        }

        /// <summary>
        /// An IPv6 address is split into two 64-bit halves, high-order first; together they make up
        /// the 128 bits of the address.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
			{
				new HighOrderDataFieldDescriptor(),
				new LowOrderDataFieldDescriptor(),
			};
        }

        private class HighOrderDataFieldDescriptor : FieldDescriptor<ulong, Ipv6Address>
        {
            public HighOrderDataFieldDescriptor()
                : base("HighOrderData", "High-Order Data",
                    "The upper 64 bits of the addres")
            {
            }

            public override ulong GetValue(Ipv6Address parent)
            {
                return parent.HighOrderData;
            }

            public override void SetValue(Ipv6Address parent, ulong value)
            {
                parent.HighOrderData = value;
            }
        }

        /// <summary>
        /// Low-order half; for the address ::1 this field is 1 and HighOrderData is 0.
        /// </summary>
        private class LowOrderDataFieldDescriptor : FieldDescriptor<ulong, Ipv6Address>
        {
            public LowOrderDataFieldDescriptor()
                : base("LowOrderData", "Low-Order Data",
                    "The lower 64 bits of the addres")
            {
            }

            public override ulong GetValue(Ipv6Address parent)
            {
                return parent.LowOrderData;
            }

            public override void SetValue(Ipv6Address parent, ulong value)
            {
                parent.LowOrderData = value;
            }
        }
    }

    class IpAddressDescriptor : WellKnownStructureDescriptorBase<IpAddress>
    {
        public IpAddressDescriptor()
            : base("IPv4Address", "IPv4 Address")
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
			{
				new ValueFieldDescriptor(),
			};
        }

        /// <summary>
        /// The whole IPv4 address as one 32-bit unsigned value, read and written through the
        /// Address member.
        /// </summary>
        private class ValueFieldDescriptor : FieldDescriptor<uint, IpAddress>
        {
            public ValueFieldDescriptor()
                : base("Value", "Value",
                    "The IPv4 Address as a 32-bit integer")
            {
            }

            public override uint GetValue(IpAddress parent)
            {
                return parent.Address;
            }

            public override void SetValue(IpAddress parent, uint value)
            {
                parent.Address = value;
            }
        }
    }

    class MacAddressDescriptor : WellKnownStructureDescriptorBase<MacAddress>
    {
        public MacAddressDescriptor()
            : base("MacAddress", "MAC Address")
        {
        }

        /// <summary>
        /// A single field, so the whole address is read and set as one byte list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
			{
				new BytesFieldDescriptor()
			};
        }

        private class BytesFieldDescriptor : FieldDescriptor<IList<byte>, MacAddress>
        {
            public BytesFieldDescriptor()
                : base("Bytes", "Bytes",
                    "The MAC Address bytes")
            {
            }

            public override IList<byte> GetValue(MacAddress parent)
            {
                return parent.DoNotUseAddressBytes;
            }

            /// <summary>
            /// ToArray copies the incoming list into a new array, so later changes to the caller's
            /// list do not reach the address; a null list makes ToArray throw
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(MacAddress parent, IList<byte> value)
            {
                parent.DoNotUseAddressBytes = value.ToArray();
            }
        }
    }
}
