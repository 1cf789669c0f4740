/*
 * Models the body of an IGMPv3 query: response time, checksum, group, the suppress/QRV and QQIC
 * objects, a source count and that many source addresses. SourceCount is set by the constructor
 * and by Unpack but is not kept in step with Sources afterwards. Pack writes it as stored, and
 * Unpack relies on it to decide how many addresses to read.
 */
namespace FrameLib
{
    using System.Collections.Generic;
    using Utilities;

    public class FlLayerIgmpV3Query : FlLayerIgmpV3Data
    {
        public byte MaxResponseTime { get; set; }

        private ushort checksum = 0;

        public override ushort Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }

        public IpAddress Group { get; set; }

        public FlIpmcSupressAndQrv SupressAndQrv { get; set; }

        public FlIpmcQqic Qqic { get; set; }

        public ushort SourceCount { get; set; }

        public List<IpAddress> Sources { get; private set; }

        public FlLayerIgmpV3Query() : this(new IpAddress(), new IpAddress[0])
        {
        }

        /// <summary>
        /// this() builds the sub-objects first, because Unpack fills Group, SupressAndQrv and Qqic
        /// in place rather than creating them.
        /// </summary>
        public FlLayerIgmpV3Query(IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }

        public FlLayerIgmpV3Query(IpAddress grp, params IpAddress[] sources)
        {
            MaxResponseTime = 127;
            Qqic = new FlIpmcQqic();

            Group = grp;
            SupressAndQrv = new FlIpmcSupressAndQrv();
            Sources = new List<IpAddress>();
            Sources.AddRange(sources);
            // Example: two sources give SourceCount 2; adding to Sources later leaves it at 2
            // until it is set again.
            SourceCount = (ushort)sources.Length;
        }

        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(MaxResponseTime);
            b.Write(checksum);
            this.Group.Pack(b);
            this.SupressAndQrv.Pack(b);
            this.Qqic.Pack(b);
            b.Write(SourceCount);
            foreach (IpAddress source in this.Sources)
            {
                source.Pack(b);
            }
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            // Cleared first, so a reused object does not keep sources from an earlier message.
            this.Sources.Clear();
            this.MaxResponseTime = b.ReadByte();
            this.checksum = b.ReadUInt16();
            this.Group.Unpack(b);
            this.SupressAndQrv.Unpack(b);
            this.Qqic.Unpack(b);
            this.SourceCount = b.ReadUInt16();
            // Example: a count of 3 reads three addresses in turn; a count of 0 leaves Sources
            // empty.
            for (int i = 0; i < this.SourceCount; i++)
            {
                this.Sources.Add(new IpAddress(b));
            }
        }
    }
}
