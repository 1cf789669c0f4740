/*
 * Echo request body. The main constructor sets type EchoRequest, code 0, the identifier and the
 * sequence number, and the parameterless one uses zero for both. The reader constructor replaces
 * all of it by unpacking.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV6DataEchoRequest : FlLayerIcmpV6DataEcho
    {
        #region Class Constructors/Destructors
        public FlLayerIcmpV6DataEchoRequest() : this(0, 0) { }

        public FlLayerIcmpV6DataEchoRequest(UInt16 newId, UInt16 seqNum)
        {
            this.Type = FlIcmpV6MessageType.EchoRequest;
            this.Code = 0;
            this.Identifier = newId;
            this.SequenceNumber = seqNum;
        }

        public FlLayerIcmpV6DataEchoRequest(IEndianBinaryReader b, FlLayerIpv6 ipv6)
            : this()
        {
            this.Unpack(b, ipv6);
        }
        #endregion
    }
}
