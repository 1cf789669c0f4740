/*
 * Echo reply body. The constructors set type EchoReply and code 0, optionally with an identifier
 * and sequence number, and the reader constructor then overwrites each field from the stream.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV6DataEchoReply : FlLayerIcmpV6DataEcho
    {
        #region Class Constructors/Destructors
        public FlLayerIcmpV6DataEchoReply()
        {
            this.Type = FlIcmpV6MessageType.EchoReply;
            this.Code = 0;
        }

        public FlLayerIcmpV6DataEchoReply(IEndianBinaryReader b, FlLayerIpv6 ipv6)
            : this()
        {
            this.Unpack(b, ipv6);
        }

        public FlLayerIcmpV6DataEchoReply(UInt16 newId, UInt16 seqNum) : this()
        {
            this.Identifier = newId;
            this.SequenceNumber = seqNum;
        }
        #endregion
    }
}
