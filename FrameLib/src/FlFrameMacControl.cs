using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents a MAC control frame.
    /// </summary>
    public class FlFrameMacControl : FlFrameBase
    {
        /// <summary>
        /// Access to the MPCP layer object.  
        /// This object represents an MPCP layer.  
        /// Null if this frame doesn't contain an MPCP layer. 
        /// </summary>
        public FlLayerMpcp Mpcp
        {
            set { layer = value as FlLayer; }
            get { return layer as FlLayerMpcp; }
        }
        /// <summary>
        /// Access to the MAC Control layer object.  
        /// This object represents a MAC Control layer.  
        /// Null if this frame doesn't contain a MAC Control. 
        /// </summary>
        public FlLayerMacControl MacControl
        {
            set { layer = value as FlLayer; }
            get { return layer as FlLayerMacControl; }
        }

        /// <summary>
        /// Default contstructor, creates an MPCP layer object internally.  
        /// This constructor should only be used when it is intended 
        /// for the caller to replace the MPCP layer object with one of their own creation.  
        /// </summary>
        public FlFrameMacControl()
            : base()
        {
            layer = new FlLayerMpcp();
        }

        /// <summary>
        /// Constructor which populates the MPCP layer object with the passed one.  
        /// </summary>
        public FlFrameMacControl(FlLayerMpcp p)
            : base()
        {
            layer = p as FlLayer;
        }

        /// <summary>
        /// Constructor which populates the MacControl layer object with the passed one.  
        /// </summary>
        public FlFrameMacControl(FlLayerMacControl p)
            : base()
        {
            layer = p as FlLayer;
        }

        /// <summary>
        /// Constructor which unpacks the given IEndianBinaryReader, populating
        /// this object with the values found in the reader.
        /// </summary>
        public FlFrameMacControl(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Consistently creates a human-readable string for this object 
        /// and anything it contains.
        /// </summary>
        public override string ToString()
        {
            // Unlike the other frames, no trailing newline is appended here.
            string st = layer.ToString();
            return st;
        }

        /// <summary>
        /// Causes this object and all layer objects it contains to 
        /// correctly fill in any fields that would usually computed
        /// when packing.
        /// </summary>
        public override void FillDynamicFields()
        {
            // Only one of the two layers can be present because both properties share the single
            // layer field.
            if (Mpcp != null)
                Mpcp.FillDynamicFields();
            else if(MacControl != null)
                MacControl.FillDynamicFields();
        }

        /// <summary>
        /// Packs (writes) this object into the given IEndianBinaryWriter
        /// </summary>
        internal override void Pack(IEndianBinaryWriter b)
        {
            layer.Pack(b);
        }

        /// <summary>
        /// Peeks the 16-bit opcode and rewinds two bytes so the chosen layer reads the opcode again
        /// as its own first field.
        /// </summary>
        internal override void Unpack(IEndianBinaryReader b)
        {
            ushort opCode = b.ReadUInt16();
            b.BaseStream.Position -= 2;
            // MPCP opcodes are tested first, so a value defined in both enums is parsed as MPCP.
            if (Enum.IsDefined(typeof(MpcpOpCode), (MpcpOpCode)opCode))
            {
                Mpcp = new FlLayerMpcp();
                Mpcp.Unpack(b);
            }
            else if (Enum.IsDefined(typeof(MacControlOpCode), (MacControlOpCode)opCode))
            {
                MacControl = new FlLayerMacControl();
                MacControl.Unpack(b);
            }
            else
            {
                // Opcodes known to neither enum abort the unpack instead of leaving a default
                // layer in place.
                throw new NotImplementedException();
            }
        }
    }
}
