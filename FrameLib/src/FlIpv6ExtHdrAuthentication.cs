/*
 * Models an IPv6 authentication extension header: next type, length, reserved, SPI and sequence
 * number, then variable authentication data. HeaderLength counts the data in 4-byte units plus
 * one, and Unpack uses it to find how many data bytes to read. Pack writes HeaderLength as stored,
 * so FillDynamicFields must run after the data changes.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlIpv6ExtHdrAuthentication : FlIpv6ExtHdr
    {
        #region Attributes
        public byte HeaderLength { get; set; }
        public ushort Reserved { get; set; }
        public uint SecurityParameterIndex { get; set; }
        public uint SequenceNumber { get; set; }
        public List<byte> AuthenticationData { get; set; }
        #endregion

        #region Constructors
        public FlIpv6ExtHdrAuthentication()
        {
            NextType = IpProtocol.Ipv6AuthHeader;
            AuthenticationData = new List<byte>();
        }

        public FlIpv6ExtHdrAuthentication(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        #region Methods

        public override void FillDynamicFields()
        {
            // The data length must be 4 more than a multiple of 8, for example 4, 12 or 20; 8 or
            // 16 bytes throw.
            if ((AuthenticationData.Count % 8) != 4)
                throw new InvalidOperationException("Authentication data length + 4 must be evenly divisible by 8");
            // 12 bytes give 12/4+1 = 4. From 1020 bytes upward the byte cast wraps: 1020 gives
            // 256, which is stored as 0.
            HeaderLength = (byte) (AuthenticationData.Count / 4 + 1);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)NextType);
            // This is the stored value, which goes stale if the data changed after the last
            // FillDynamicFields.
            b.Write(HeaderLength);
            b.Write(Reserved);
            b.Write(SecurityParameterIndex);
            b.Write(SequenceNumber);
            b.Write(AuthenticationData.ToArray());
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            // The list is cleared so that unpacking into a reused object does not append to old
            // data.
            AuthenticationData.Clear();
            NextType = (IpProtocol)b.ReadByte();
            HeaderLength = b.ReadByte();
            Reserved = b.ReadUInt16();
            SecurityParameterIndex = b.ReadUInt32();
            SequenceNumber = b.ReadUInt32();
            // The inverse of FillDynamicFields: HeaderLength 4 gives (4-1)*4 = 12 data bytes.
            int authDataLength = (HeaderLength - 1) * 4;
            AuthenticationData.AddRange(b.ReadBytes(authDataLength));
        }
        #endregion
    }
}
