/*
 * Base for neighbor discovery bodies. It keeps the options that follow a message's fixed fields,
 * writes them in list order, and reads them until the stream runs low or a non-option type
 * appears. Its checksum packs the shared pseudo-header and the whole body, options included, and
 * stores the result in Checksum. Subclasses handle their fixed fields between the base header and
 * the options, and add GetOptionsLength to their layer length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
 
namespace FrameLib
{
    public abstract class FlLayerIcmpV6DataNDBase : FlLayerIcmpV6DataBase
    {
        #region Class Public Methods
        protected abstract override UInt16 GetLayerLength();
        #endregion

        public List<FlIcmpV6NdOptionBase> Options { get; set; }

        public FlLayerIcmpV6DataNDBase()
            : base()
        {
            this.Options = new List<FlIcmpV6NdOptionBase>();
        }

        public void AddOption(FlIcmpV6NdOptionBase newOption)
        {
            this.Options.Add(newOption);
        }

        public void ClearOptions()
        {
            this.Options.Clear();
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            base.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
        }
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this);
        }

        public override void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            this.CalculateChecksum(ipv6);
        }

        public override UInt16 CalculateChecksum(FlLayerIpv6 ipv6)
        {
            UInt16 returnVal = 0;
            Checksum = 0;
            // Calculate pseudo header
            MemoryStream ms = new MemoryStream();
            EndianBinaryWriter b = new EndianBinaryWriter(ms, Endianness.BigEndian);
            this.PackPseudoHeader(ipv6, b);
            this.Pack(b);
            returnVal = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(ms.ToArray());
            Checksum = returnVal;
            return returnVal;
        }

        protected void PackOptions(IEndianBinaryWriter b)
        {
            foreach (FlIcmpV6NdOptionBase option in this.Options)
            {
                option.Pack(b);
            }
        }

        protected void UnpackOptions(IEndianBinaryReader b)
        {
            // Keeps reading only while more than 4 bytes remain past the current position, so the
            // last 4 bytes of the stream are never taken as an option.
            while (b.BaseStream.Position + 4 < b.BaseStream.Length)
            {
                // Read the type byte and step back, so the option reads its whole header itself.
                FlIcmpV6NdOptionType type = (FlIcmpV6NdOptionType)b.ReadByte();
                b.BaseStream.Position -= 1;
                if (this.IsNdOption(type))
                {
                    this.AddOption(FlIcmpV6NdOptionBase.UnpackOption(b, type));
                }
                else
                {
                    // On a type that is not an option, the position jumps to 4 bytes before the
                    // end instead of staying put, which skips the bytes in between.
                    b.BaseStream.Position = b.BaseStream.Length - 4;
                    return;
                }
            }
        }

        protected UInt16 GetOptionsLength()
        {
            UInt16 length = 0;
            foreach (FlIcmpV6NdOptionBase option in this.Options)
            {
                // Sums each option's byte size: a source address option (8) and a prefix option
                // (32) give 40.
                length += option.GetLengthInBytes();
            }
            return length;
        }
    }
}
