/*
 * Holds the body of an MLDv2 query that follows the type byte, in this order: reserved byte,
 * checksum, maximum response delay, reserved word, group address, the suppress/QRV and QQIC
 * fields, a source count and that many IPv6 source addresses. Pack and Unpack walk these fields in
 * the same order, so a change to one must be mirrored in the other.
 */
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlLayerMldV2Query : FlLayerMldV2Data
    {
        private List<Ipv6Address> sources;

        public byte Reserved0 {get; set;}
        public override ushort Checksum {get; set;}
        public ushort MaxResponseDelay {get; set;}
        public ushort Reserved1 {get; set;}
        public Ipv6Address Group {get; set;}
        public FlIpmcSupressAndQrv SupressAndQrv {get; set;}
        public FlIpmcQqic Qqic {get; set;}
        /// <summary>
        /// Kept apart from Sources: Pack writes this value as stored, so update it after adding to
        /// or removing from Sources.
        /// </summary>
        public ushort SourceCount;
        public List<Ipv6Address> Sources
        {
            get
            {
                return this.sources;
            }
        }

        public FlLayerMldV2Query() : this(new Ipv6Address())
        {
        }
        public FlLayerMldV2Query(Ipv6Address grp, params Ipv6Address[] sources)
        {
            SupressAndQrv = new FlIpmcSupressAndQrv();
            Qqic = new FlIpmcQqic();
            this.sources = new List<Ipv6Address>();
            this.MaxResponseDelay = (ushort)0x7fff;
            this.Group = grp;
            this.sources.AddRange(sources);
            this.SourceCount = (ushort)this.sources.Count;
        }
        /// <summary>
        /// Chains to the default constructor so Group, SupressAndQrv and Qqic exist before Unpack
        /// fills them in place.
        /// </summary>
        public FlLayerMldV2Query(IEndianBinaryReader b) : this()
        {
            Unpack(b);
        }

        #region FlLayer Overrides

        public override void Pack(IEndianBinaryWriter b)
		{
			b.Write(this.Reserved0);
			b.Write(this.Checksum);
			b.Write(this.MaxResponseDelay);
			b.Write(this.Reserved1);
			this.Group.Pack(b);
            this.SupressAndQrv.Pack(b);
            this.Qqic.Pack(b);
			b.Write(this.SourceCount);
			foreach (Ipv6Address address in this.Sources)
			{
                address.Pack(b);
			}
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            this.Sources.Clear();
		    this.Reserved0 = b.ReadByte();
			this.Checksum = b.ReadUInt16();
			this.MaxResponseDelay = b.ReadUInt16();
			this.Reserved1 = b.ReadUInt16();
			this.Group.Unpack(b);
            this.SupressAndQrv.Unpack(b);
			this.Qqic.Unpack(b);
			this.SourceCount = b.ReadUInt16();
			for (int i = 0; i < SourceCount; i++)
            {
                Sources.Add(new Ipv6Address(b));
            }
        }

        #endregion
    }
}
