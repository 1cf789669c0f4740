/*
 * Models the body of an MPCP gate message: one byte whose low three bits count grants and whose
 * high five bits carry flags, then that many six-byte grants, then a 16-bit sync time.
 * FillDynamicFields copies the list size into the count bits before packing, while unpacking reads
 * the byte first so its count decides how many grants follow.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLayerMpcpDataGate : FlLayerMpcpData
    {
        /// <summary>
        /// Shared by NumberOfGrants and Flags, whose setters each clear and rewrite only their own
        /// bits; a count of 5 with flag bits 0x80 stores 0x85.
        /// </summary>
        private byte numberOfGrantsAndFlags;

        public byte NumberOfGrants
        {
            get { return (byte)(numberOfGrantsAndFlags & 0x07); }
            set { numberOfGrantsAndFlags &= 0xf8; numberOfGrantsAndFlags |= (byte)(value & 0x07); }
        }

        public MpcpGateFlags Flags
        {
            get { return (MpcpGateFlags)(byte)(numberOfGrantsAndFlags & 0xf8); }
            set { numberOfGrantsAndFlags &= 0x07; numberOfGrantsAndFlags |= (byte)(((byte)value) & 0xf8); }
        }

        public List<MpcpGrant> Grants { get; private set; }

        public UInt16 SyncTime { get; set; }

        public FlLayerMpcpDataGate()
        {
            Grants = new List<MpcpGrant>();
        }

        public FlLayerMpcpDataGate(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        internal override void FillDynamicFields()
        {
            base.FillDynamicFields();

            NumberOfGrants = (byte)Grants.Count;
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(numberOfGrantsAndFlags);
            foreach (MpcpGrant r in Grants)
                r.Pack(b);
            b.Write(SyncTime);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            numberOfGrantsAndFlags = b.ReadByte();
            Grants.Clear();
            for (int i = 0; i < NumberOfGrants; i++)
                Grants.Add(new MpcpGrant(b));
            SyncTime = b.ReadUInt16();
        }
    }
}
