/*
 * A MAC Control layer that leaves its whole body to a FlLayerMacControlData subclass chosen by
 * opcode. StaticUnpack peeks at the 2-byte opcode, rewinds, and builds the matching subclass,
 * whose Unpack reads the opcode again into Code and then its body through InnerUnpack. Pack
 * mirrors this by writing Code and then InnerPack. By default Pause data is 2+2+42 = 46 bytes and
 * PriorityPause data is 2+2+8*2+28 = 48 bytes.
 */
using System;
using Utilities;

namespace FrameLib
{
    public class FlLayerMacControl : FlLayer
    {
        /// <summary>
        /// Unpack replaces this object instead of filling it in, so a reference taken earlier will
        /// not see the new values.
        /// </summary>
        public FlLayerMacControlData Data
        {
            get;
            set;
        }

        public FlLayerMacControl()
            : base()
        {
            // A new layer holds Pause data with duration 0 and 42 zero padding bytes.
            Data = new FlLayerMacControlDataPause();
        }

        public FlLayerMacControl(FlLayerMacControlData data)
            : base()
        {
            Data = data;
        }

        // Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            Data.Pack(b);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            // The subclass comes from the opcode in the stream, so Data may change type here.
            Data = FlLayerMacControlData.StaticUnpack(b);
        }

        internal void FillDynamicFields()
        {
            Data.FillDynamicFields();
        }

    }

    /// <summary>
    /// Abstract class that all derived classes must override.  
    /// </summary>
    [TypeDisplayInfoAbstract("MPCP Data", typeof(FlLayerMacControlDataPause), typeof(FlLayerMacControlDataPriorityPause))]
    public abstract class FlLayerMacControlData
    {
        /// <summary>
        /// Subclasses write and read only the body after the opcode; the base class handles the
        /// opcode.
        /// </summary>
        protected abstract void InnerPack(IEndianBinaryWriter b);
        protected abstract void InnerUnpack(IEndianBinaryReader b);

        public static FlLayerMacControlData StaticUnpack(IEndianBinaryReader b)
        {
            // The opcode is only peeked at, and moving back 2 bytes needs a seekable stream so the
            // chosen subclass can read it again.
            MacControlOpCode opCode = (MacControlOpCode)b.ReadUInt16();
            b.BaseStream.Position -= 2;
            switch (opCode)
            {
                case MacControlOpCode.Pause:
                    return new FlLayerMacControlDataPause(b);
                case MacControlOpCode.PriorityPause:
                    return new FlLayerMacControlDataPriorityPause(b);
                default:
                    // Any other opcode throws after the rewind, leaving the stream at the opcode.
                    throw new NotImplementedException();
            }
        }

        public MacControlOpCode Code
        {
            get;
            set;
        }

        public void Pack(IEndianBinaryWriter b)
        {
            // Code is written as stored, not derived from the subclass type.
            b.Write((ushort)Code);
            InnerPack(b);
        }

        public void Unpack(IEndianBinaryReader b)
        {
            Code = (MacControlOpCode)b.ReadUInt16();
            InnerUnpack(b);
        }

        /// <summary>
        /// Packs into a scratch big-endian memory stream and counts the bytes: 46 for default Pause
        /// data.
        /// </summary>
        public int GetLength()
        {
            System.IO.MemoryStream s = new System.IO.MemoryStream();
            IEndianBinaryWriter bw = new EndianBinaryWriter(s, Endianness.BigEndian);
            Pack(bw);
            return s.ToArray().Length;
        }

        /// <summary>
        /// Neither subclass here overrides this, so calling it on them does nothing.
        /// </summary>
        internal virtual void FillDynamicFields()
        {
        }
    }

    public class FlLayerMacControlDataPause : FlLayerMacControlData
    {
        ushort duration;
        public ushort Duration
        {
            get { return duration; }
            set { this.duration = (ushort)value; }
        }

        byte[] padding;
        public byte[] Padding
        {
            get { return padding; }
            set { this.padding = value; }
        }
        public FlLayerMacControlDataPause()
            : base()
        {
            Code = MacControlOpCode.Pause;
            // InnerUnpack reads Padding.Length bytes, so assigning a different Padding array also
            // changes how many bytes are read.
            padding = new byte[42];
        }
        public FlLayerMacControlDataPause(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(duration);
            b.Write(padding);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            duration = b.ReadUInt16();
            // The count comes from the current padding array, which is 42 bytes unless Padding was
            // replaced.
            padding = b.ReadBytes(padding.Length);
        }
    }

    public class FlLayerMacControlDataPriorityPause : FlLayerMacControlData
    {
        ushort classEnableVector;
        public ushort ClassEnableVector
        {
            get { return classEnableVector; }
            set { this.classEnableVector = (ushort)value; }
        }

        ushort[] classTimes;
        public ushort[] ClassTimes
        {
            get { return classTimes; }
            set { this.classTimes = value; }
        }

        byte[] padding;
        public byte[] Padding
        {
            get { return padding; }
            set { this.padding = value; }
        }
        public FlLayerMacControlDataPriorityPause()
            : base()
        {
            Code = MacControlOpCode.PriorityPause;
            // Eight class times of 2 bytes each, 16 bytes in all.
            classTimes = new ushort[8];
            padding = new byte[28];
        }
        public FlLayerMacControlDataPriorityPause(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        protected override void InnerPack(IEndianBinaryWriter b)
        {
            b.Write(classEnableVector);
            // Both loops take their count from the array, so a ClassTimes array of another length
            // changes the packed and unpacked sizes.
            for (ushort i = 0; i < classTimes.Length; i++)
                b.Write(classTimes[i]);
            b.Write(padding);
        }

        protected override void InnerUnpack(IEndianBinaryReader b)
        {
            classEnableVector = b.ReadUInt16();
            for (ushort i = 0; i < classTimes.Length; i++)
                classTimes[i] = b.ReadUInt16();
            padding = b.ReadBytes(padding.Length);
        }
    }
}
