/*
 * An MPCP layer that leaves its whole body to a FlLayerMpcpData subclass chosen by opcode.
 * StaticUnpack peeks at the opcode, rewinds, and builds the matching subclass. That subclass's
 * Unpack reads the common 2-byte opcode and 4-byte timestamp and then its own body through
 * InnerUnpack, and Pack writes them in the same order.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerMpcp : FlLayer
    {
        public FlLayerMpcpData Data
        {
            get;
            set;
        }

        public FlLayerMpcp()
            : base()
        {
            // A new layer holds Gate data.
            Data = new FlLayerMpcpDataGate();
        }

        // Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            Data.Pack(b);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            // The object is replaced, and its type can change with the opcode in the stream.
            Data = FlLayerMpcpData.StaticUnpack(b);
        }

        internal void FillDynamicFields()
        {
            Data.FillDynamicFields();
        }

    }

    /// <summary>
    /// Abstract class that all derived classes must override.  
    /// </summary>
    [TypeDisplayInfoAbstract("MPCP Data", typeof(FlLayerMpcpDataGate),typeof(FlLayerMpcpDataReport),typeof(FlLayerMpcpDataRegisterReq),typeof(FlLayerMpcpDataRegister),typeof(FlLayerMpcpDataRegisterAck))]
    public abstract class FlLayerMpcpData
    {
        protected abstract void InnerPack(IEndianBinaryWriter b);
        protected abstract void InnerUnpack(IEndianBinaryReader b);

        public static FlLayerMpcpData StaticUnpack(IEndianBinaryReader b)
        {
            MpcpOpCode opCode = (MpcpOpCode)b.ReadUInt16();
            // The rewind needs a seekable stream and lets the subclass constructor read the opcode
            // again as part of the common header.
            b.BaseStream.Position -= 2;
            switch (opCode)
            {
                case MpcpOpCode.Gate:
                    return new FlLayerMpcpDataGate(b);
                case MpcpOpCode.Report:
                    return new FlLayerMpcpDataReport(b);
                case MpcpOpCode.RegisterReq:
                    return new FlLayerMpcpDataRegisterReq(b);
                case MpcpOpCode.Register:
                    return new FlLayerMpcpDataRegister(b);
                case MpcpOpCode.RegisterAck:
                    return new FlLayerMpcpDataRegisterAck(b);
                default:
                    // Opcodes outside these five throw, leaving the stream positioned at the
                    // opcode.
                    throw new NotImplementedException();
            }
        }

        public MpcpOpCode Code
        {
            get;
            set;
        }

        public uint TimeStamp
        {
            get;
            set;
        }

        public void Pack(IEndianBinaryWriter b)
        {
            b.Write((ushort)Code);
            // TimeStamp is written as stored; nothing here derives it.
            b.Write(TimeStamp);
            InnerPack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Code = (MpcpOpCode)b.ReadUInt16();
            TimeStamp = b.ReadUInt32();
            InnerUnpack(b);
        }

        /// <summary>
        /// The result is the 6-byte common header plus whatever the subclass body packs to.
        /// </summary>
        public int GetLength()
        {
            System.IO.MemoryStream s = new System.IO.MemoryStream();
            IEndianBinaryWriter bw = new EndianBinaryWriter(s, Endianness.BigEndian);
            Pack(bw);
            return s.ToArray().Length;
        }

        internal virtual void FillDynamicFields()
        {
        }
    }
}
