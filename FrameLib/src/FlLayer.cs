/*
 * Abstract base for every packet layer. The attribute lists the concrete layer types under the
 * display name "Packet Layer". Subclasses override Pack and Unpack, and the base versions throw
 * NotImplementedException, so a layer that skips an override fails only when that direction is
 * used. GetLength packs the layer into a new big-endian memory stream and returns the byte count,
 * so it reflects the layer's current field values.
 */
using System;
using System.Linq;
using System.IO;
using Utilities;

namespace FrameLib
{
    // A new layer subclass is not in this list until it is added here.
    [TypeDisplayInfoAbstract("Packet Layer", typeof(FlLayerArp),
                                             typeof(FlLayerBootP),
                                             typeof(FlLayerDhcpV6),
                                             typeof(FlLayerDhcpV6RelayAgent),
                                             typeof(FlLayerEth),
                                             typeof(FlLayerIcmpV4),
                                             typeof(FlLayerIcmpV6), 
                                             typeof(FlLayerIgmpV1),
                                             typeof(FlLayerIgmpV2),
                                             typeof(FlLayerIgmpV3),
                                             typeof(FlLayerIpv4),
                                             typeof(FlLayerIpv6),
                                             typeof(FlLayerMldV1),
                                             typeof(FlLayerMldV2),
                                             typeof(FlLayerPppoeDiscovery),
                                             typeof(FlLayerPppoeSession),
                                             typeof(FlLayerTkEthPayload),
                                             typeof(FlLayerTkIpPayload),
                                             typeof(FlLayerTkPppPayload),
                                             typeof(FlLayerUdp),
                                             typeof(FlLayerLlc),
                                             typeof(FlLayerStp),
                                             typeof(FlLayerTcp),
                                             typeof(FlLayerMacInMac),
                                             typeof(FlLayerSnap),
                                             typeof(FlLayerPppLcp),
                                             typeof(FlLayerPppChap),
                                             typeof(FlLayerPppPap),
                                             typeof(FlLayerPppNcp),
                                             typeof(FlLayerMpcp),
                                             typeof(FlLayerMacControl),
                                             typeof(FlLayerEapol))]
    public abstract class FlLayer : IEndianPackable
    {
        /// <summary>
        /// Packs a frame layer.
        /// </summary>
        /// <param name="b">The EndianBinaryWriter stream to write to.</param>
        public virtual void Pack(IEndianBinaryWriter b)
        {
            // Throwing makes a missing override fail at the moment of packing instead of silently
            // writing nothing.
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// Unpacks a frame layer.
        /// </summary>
        /// <param name="b">The EndianBinaryReader stream to read from.</param>
        public virtual void Unpack(IEndianBinaryReader b)
        {
            // A layer that only ever writes bytes, such as the zero-padding layer in FrameFactory,
            // can leave this unoverridden as long as nothing unpacks it.
            throw new NotImplementedException();
        }

        // The length comes from actually packing the layer, so each call costs a full
        // serialization and throws if Pack is not overridden.
        public int GetLength()
        {
            MemoryStream ms = new MemoryStream();
            // The byte order is fixed here; it does not change how many bytes are written.
            IEndianBinaryWriter bw = new EndianBinaryWriter(ms, Endianness.BigEndian);
            Pack(bw);
            return ms.ToArray().Length;
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        // Protected so that only subclasses create layers.
        protected FlLayer()
        {
        }
    }
}
