/*
 * Holds one ICMPv4 message body and computes its checksum. The body type is chosen at unpack time
 * from the type byte, and the enclosing IPv4 layer is needed to size the echo payload. The
 * one-argument Unpack always throws, so callers must use the overload that takes FlLayerIpv4.
 */
using System;
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV4 : FlLayer
    {
        #region Class Properties
        public FlLayerIcmpV4Data Data { get; set; }
        #endregion

        #region Class Constructors/Destructors
        public FlLayerIcmpV4()
        {
            this.Data = new FlLayerIcmpV4DataEcho();
        }

        public FlLayerIcmpV4(IEndianBinaryReader b, FlLayerIpv4 ipv4)
        {
            this.Unpack(b, ipv4);
        }
        #endregion

        #region Class Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            this.Data.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            throw new ApplicationException("Cannot use because we require specific context information to unpack");
        }

        public void Unpack(IEndianBinaryReader b, FlLayerIpv4 ipv4)
        {
            this.Data = FlLayerIcmpV4Data.UnpackData(b, ipv4);
        }

        public void FillDynamicFields()
        {
            this.Data.Checksum = this.GenerateChecksum();
        }

        /// <summary>
        /// Checksum is zeroed while packing so the summed bytes hold a zero checksum field, and the
        /// previous value is put back afterwards. The result is only stored when FillDynamicFields
        /// assigns it.
        /// </summary>
        public UInt16 GenerateChecksum()
        {
            // Temporarily store and clear 
            UInt16 oldChecksum = Data.Checksum;
            this.Data.Checksum = 0;
            // Pack the message
            MemoryStream ms = new MemoryStream();
            EndianBinaryWriter b = new EndianBinaryWriter(ms, Endianness.BigEndian);
            this.Pack(b);
            b.Close();
            // Calculate checksum and restore the old one
            UInt16 returnVal = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(ms.ToArray());
            this.Data.Checksum = oldChecksum;
            return returnVal;
        }
        #endregion
    }
}
