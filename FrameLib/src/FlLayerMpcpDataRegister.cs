/*
 * Models an MPCP register message body as a fixed run of fields: a 16-bit assigned port, a flag
 * byte, a 16-bit sync time, then single bytes for echoed pending grants and the laser on and off
 * times. InnerPack and InnerUnpack walk the fields in the same order, so a change to one must be
 * mirrored in the other.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerMpcpDataRegister : FlLayerMpcpData
    {
        public UInt16 AssignedPort { get; set; }

        public MpcpRegisterFlags Flags { get; set; }

        public UInt16 SyncTime { get; set; }

        public byte EchoedPendingGrants { get; set; }

        public byte TargetLaserOnTime { get; set; }

        public byte TargetLaserOffTime { get; set; }

        public FlLayerMpcpDataRegister()
        {

        }

        public FlLayerMpcpDataRegister(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(AssignedPort);
            b.Write((byte)Flags);
            b.Write(SyncTime);
            b.Write(EchoedPendingGrants);
            b.Write(TargetLaserOnTime);
            b.Write(TargetLaserOffTime);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            AssignedPort = b.ReadUInt16();
            Flags = (MpcpRegisterFlags)b.ReadByte();
            SyncTime = b.ReadUInt16();
            EchoedPendingGrants = b.ReadByte();
            TargetLaserOnTime = b.ReadByte();
            TargetLaserOffTime = b.ReadByte();
        }
    }
}
