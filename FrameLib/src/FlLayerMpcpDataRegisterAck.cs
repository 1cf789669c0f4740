/*
 * Models an MPCP register-ack body: a flag byte, then the echoed 16-bit assigned port and echoed
 * sync time, five bytes in all, written and read in the same order.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerMpcpDataRegisterAck : FlLayerMpcpData
    {
        public MpcpRegisterAckFlags Flags { get; set; }

        public UInt16 EchoedAssignedPort { get; set; }

        public UInt16 EchoedSyncTime { get; set; }

        public FlLayerMpcpDataRegisterAck()
        {

        }

        public FlLayerMpcpDataRegisterAck(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            // Flags goes out as a single byte, so only the enum's low eight bits are kept.
            b.Write((byte)Flags);
            b.Write(EchoedAssignedPort);
            b.Write(EchoedSyncTime);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Flags = (MpcpRegisterAckFlags)b.ReadByte();
            EchoedAssignedPort = b.ReadUInt16();
            EchoedSyncTime = b.ReadUInt16();
        }
    }
}
