/*
 * Models the body of an IGMPv3 report: a reserved byte, the checksum, a reserved 16-bit word, a
 * record count and that many group records. RecordCount comes from the constructor's array or from
 * the stream. Pack writes it as stored, so it must be updated whenever Records changes.
 */
namespace FrameLib
{
    using System.Collections.Generic;
    using Utilities;

    public class FlLayerIgmpV3Report : FlLayerIgmpV3Data
    {
        public byte Reserved0 { get; set; }

        private ushort checksum = 0;

        public override ushort Checksum 
        { 
            get { return this.checksum; }
            set { this.checksum = value; }
        }

        public ushort Reserved1 { get; set; }

        public ushort RecordCount { get; set; }

        public List<FlIgmpV3Record> Records { get; private set; }

        public FlLayerIgmpV3Report() : this(new FlIgmpV3Record[0])
        {
        }

        public FlLayerIgmpV3Report(FlIgmpV3Record[] records)
        {
            this.Records = new List<FlIgmpV3Record>();
            // Set from the array length only here; with 0 records, both the count and the list are
            // empty.
            this.RecordCount = (ushort)records.Length;
            this.Records.AddRange(records);
        }

        public FlLayerIgmpV3Report(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(Reserved0);
            b.Write(checksum);
            b.Write(Reserved1);
            b.Write(RecordCount);
            foreach (FlIgmpV3Record record in this.Records)
            {
                record.Pack(b);
            }
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            // Clearing first lets Unpack run on a used object without records from an earlier
            // message piling up.
            this.Records.Clear();
            this.Reserved0 = b.ReadByte();
            this.checksum = b.ReadUInt16();
            this.Reserved1 = b.ReadUInt16();
            this.RecordCount = b.ReadUInt16();
            // Each record is parsed by FlIgmpV3Record from the current stream position, so the
            // records must be read in order.
            for (int i = 0; i < this.RecordCount; i++)
            {
                Records.Add(new FlIgmpV3Record(b));
            }
        }
    }
}
