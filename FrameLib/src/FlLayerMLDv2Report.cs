/*
 * Holds the body of an MLDv2 report that follows the type byte: reserved byte, checksum, reserved
 * word, record count and the records, with Pack and Unpack using the same order. RecordCount is a
 * separate property that Pack writes as stored. Only the params constructor sets it from the
 * records given, so a caller who adds records later must update it.
 */
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLayerMldV2Report : FlLayerMldV2Data
    {
        public byte Reserved0 {get; set;}
        public override ushort Checksum {get; set;}
        public ushort Reserved1 {get; set;}
        public ushort RecordCount {get; set;}
        public List<FlMldV2Record> Records
        {
            get;
            private set;
        }
        
        public FlLayerMldV2Report()
        {
            Records = new List<FlMldV2Record>();
        }
        public FlLayerMldV2Report(IEndianBinaryReader b) : this()
        {
            Unpack(b);
        }
        public FlLayerMldV2Report(params FlMldV2Record[] recs) : this()
        {
            RecordCount = (ushort)recs.Length;
            Records.AddRange(recs);
        }
        #region FlLayer Overrides

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(Reserved0);
            b.Write(Checksum);
            b.Write(Reserved1);
            b.Write(RecordCount);
            
            foreach (FlMldV2Record record in Records)
            {
                record.Pack(b);
            }
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            // Clearing first lets one instance be unpacked again without keeping records from an
            // earlier message.
            Records.Clear();
            Reserved0 = b.ReadByte();
            Checksum = b.ReadUInt16();
            Reserved1 = b.ReadUInt16();
            RecordCount = b.ReadUInt16();
            
            for (int i=0; i<RecordCount; i++)
            {
                Records.Add(new FlMldV2Record(b));
            }
        }

        #endregion
    }
}
