/*
 * Describes the HTTP receive packet indication structure and the HTTP management leaf enumeration
 * to the metadata framework, giving each field a name, a display label and typed get and set
 * access. The structure descriptor hands out field descriptors in the order Pack writes them:
 * EndFlag, PacketLength, then Packet. PacketLength is read-only here because the structure
 * computes it from the count of Packet, and the Packet descriptor points at it as the list's
 * length field.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Descriptor for the fields in <see cref="HttpManagementIndicationLeafAttributeHttpReceivePacketIndication"/>.
    /// </summary>
    internal class _HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_Descriptor : StructureDescriptor<HttpManagementIndicationLeafAttributeHttpReceivePacketIndication>
    {
        public _HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_Descriptor()
            : base("HttpManagementIndicationLeafAttributeHttpReceivePacketIndication", "HTTP Management Indication Leaf Attribute HTTP Receive Packet Indication ", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A fresh array of new descriptors is built on each call; the order follows the wire
            // layout of one EndFlag byte, a two-byte count, then that many packet bytes.
            return new IFieldDescriptor[]
            {
                  new HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_EndFlagFieldDescriptor(),
                  new HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_PacketLengthFieldDescriptor(),
                  new HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_PacketFieldDescriptor(),
            };
        }
    }

    internal class HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_EndFlagFieldDescriptor : FieldDescriptor<byte, HttpManagementIndicationLeafAttributeHttpReceivePacketIndication>
    {
        public HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_EndFlagFieldDescriptor()
            : base("EndFlag", "End Flag", "")
        {
        }

        public override byte GetValue(HttpManagementIndicationLeafAttributeHttpReceivePacketIndication parent)
        {
            return parent.EndFlag;
        }

        public override void SetValue(HttpManagementIndicationLeafAttributeHttpReceivePacketIndication parent, byte value)
        {
            // Goes through the EndFlag property, so a change notification is raised only when the
            // new value differs from the current one.
            parent.EndFlag = value;
        }
    }

    internal class HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_PacketLengthFieldDescriptor : FieldDescriptor<ushort, HttpManagementIndicationLeafAttributeHttpReceivePacketIndication>
    {
        public HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_PacketLengthFieldDescriptor()
            : base("PacketLength", "Packet Length", "")
        {
        }
        /// <summary>
        /// Reports the field as not settable and has no SetValue override, since PacketLength has
        /// only a getter that casts Packet.Count to ushort; the length changes only by changing
        /// Packet.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override ushort GetValue(HttpManagementIndicationLeafAttributeHttpReceivePacketIndication parent)
        {
            return parent.PacketLength;
        }
    }

    internal class HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_PacketFieldDescriptor : FieldDescriptor<IList<byte>, HttpManagementIndicationLeafAttributeHttpReceivePacketIndication>
    {
        public HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_PacketFieldDescriptor()
            : base("Packet", "Packet", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The third argument ties the Packet list to a PacketLength descriptor, the same count
            // that Pack writes just before the packet bytes.
            return new ListFieldInfo<byte>(null, null, new HttpManagementIndicationLeafAttributeHttpReceivePacketIndication_PacketLengthFieldDescriptor());
        }

        public override IList<byte> GetValue(HttpManagementIndicationLeafAttributeHttpReceivePacketIndication parent)
        {
            return parent.Packet;
        }

        public override void SetValue(HttpManagementIndicationLeafAttributeHttpReceivePacketIndication parent, IList<byte> value)
        {
            // Replaces the list reference rather than copying bytes; the Packet setter throws
            // ArgumentNullException for null and does nothing when the same list is passed again.
            parent.Packet = value;
        }
    }
    /// <summary>
    /// Descriptor for the enumeration <see cref="HttpManagementLeaf"/>.
    /// </summary>
    internal class _HttpManagementLeaf_Descriptor : EnumDescriptor<HttpManagementLeaf, byte>, IGetEntries
    {
        public _HttpManagementLeaf_Descriptor()
            : base("HttpManagementLeaf", "HTTP Management  Leaf", "", false)
        {
        }

        /// <summary>
        /// Lists five leaf kinds with byte values 0 through 4; HttpReceivePacketIndication is among
        /// them, yet the request-side StaticUnpack has no branch for it and builds the Default
        /// structure instead.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("HttpGet", "HTTP Get", "", 0, EnumEntryOptions.None),
                new EnumEntryDescriptor<byte>("HttpReceivePacketIndication", "HTTP Receive Packet Indication ", "", 1, EnumEntryOptions.None),
                new EnumEntryDescriptor<byte>("HttpPost", "HTTP Post", "", 2, EnumEntryOptions.None),
                new EnumEntryDescriptor<byte>("HttpSetTlsCertification", "HTTP Set TLS Certification", "", 3, EnumEntryOptions.None),
                new EnumEntryDescriptor<byte>("HttpSetTlsVerify", "HTTP Set TLS Verify ", "", 4, EnumEntryOptions.None),
            };
        }

        #region Implementation of IGetEntries

        /// <summary>
        /// Exposes the same entries through the non-generic interface.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }

        #endregion
    }
}
