/*
 * Models an IGMPv3 message as a type byte followed by a body that is either a query or a report.
 * FlLayerIgmpV3Data exposes the checksum abstractly, so FlLayerIgmpV3 can zero, compute and fill
 * it whichever body it holds. On Unpack the type byte picks the body class. On Pack the stored
 * Type is written as is, so it must agree with Data for the message to read back.
 */
namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    [TypeDisplayInfoAbstract("IGMPv3 Data", typeof(FlLayerIgmpV3Query), typeof(FlLayerIgmpV3Report))]
    public abstract class FlLayerIgmpV3Data : FlLayer
    {
        public abstract ushort Checksum { get; set; }
    }

    public class FlLayerIgmpV3 : FlLayer
    {
        public FlIgmpV3Types Type { get; set; }

        public FlLayerIgmpV3Data Data { get; set; }

        public FlLayerIgmpV3()
        {
            // Defaults to a query body; Type is not set to match and keeps its default value.
            Data = new FlLayerIgmpV3Query();
        }

        public void FillDynamicFields()
        {
            Data.Checksum = this.GenerateChecksum();
        }

        public ushort GenerateChecksum()
        {
            // The checksum covers the type byte as well as the body, because Pack writes both. It
            // is zeroed while packing and restored afterwards.
            ushort packedChecksum = Data.Checksum;
            Data.Checksum = 0;
            MemoryStream strm = new MemoryStream();
            EndianBinaryWriter temp = new EndianBinaryWriter(strm, Endianness.BigEndian);
            Pack(temp);
            temp.Close();
            ushort checksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(strm.ToArray());
            Data.Checksum = packedChecksum;
            return checksum;
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write((byte)Type);
            if (Data == null)
            {
                throw new ApplicationException("No data to send");
            }

            Data.Pack(b);
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            this.Type = (FlIgmpV3Types)b.ReadByte();
            if (Type == FlIgmpV3Types.Query)
            {
                Data = new FlLayerIgmpV3Query(b);
            }
            else if (Type == FlIgmpV3Types.Report)
            {
                Data = new FlLayerIgmpV3Report(b);
            }
            else
            {
                // Any type other than query or report stops parsing here, and Data keeps whatever
                // it held before.
                throw new ApplicationException("Unknown type " + Type);
            }
        }
    }
}
