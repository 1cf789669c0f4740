/*
 * LCP option naming an authentication protocol by 16-bit number, with any further bytes kept in
 * Data. New instances default to length 4, PasswordAuthentication and no data; the reader
 * constructor starts from those defaults and overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlLayerPppLcpOptionAuthenticationProtocol : FlLayerPppLcpOption
    {
        public PppLcpAuthenticationProtocol AuthenticationProtocol { get; set; }

        public List<byte> Data { get; private set; }

        public FlLayerPppLcpOptionAuthenticationProtocol(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerPppLcpOptionAuthenticationProtocol()
        {
            Length = 4;
            Type = PppLcpOptionType.AuthenticationProtocol;
            AuthenticationProtocol = PppLcpAuthenticationProtocol.PasswordAuthentication;
            Data = new List<byte>();
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write((UInt16)AuthenticationProtocol);
            b.Write(Data.ToArray());
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            AuthenticationProtocol = (PppLcpAuthenticationProtocol)b.ReadUInt16();
            Data.Clear();
            // The 4 counts the type, length and protocol bytes, so a Length of 5 yields one data
            // byte.
            Data.AddRange(b.ReadBytes(Length - 4));
        }
    }
}
