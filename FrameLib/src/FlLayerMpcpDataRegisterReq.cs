/*
 * Models an MPCP register-request body of exactly two bytes: a flag byte followed by the pending
 * grant count, read back in the same order they are written.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerMpcpDataRegisterReq : FlLayerMpcpData
    {
        public MpcpRegisterReqFlags Flags { get; set; }

        public byte PendingGrants { get; set; }

        public FlLayerMpcpDataRegisterReq()
        {

        }

        public FlLayerMpcpDataRegisterReq(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write((byte)Flags);
            b.Write(PendingGrants);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            Flags = (MpcpRegisterReqFlags)b.ReadByte();
            PendingGrants = b.ReadByte();
        }
    }
}
