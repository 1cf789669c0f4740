using System;
using System.Collections.Generic;
using System.Linq;

using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Ethernet header: destination, source, any number of VLAN tags, then the ethertype.
    /// </summary>
    public class FlLayerEth : FlLayer
    {
        #region Properties

        /// <summary>
        /// Destination Address
        /// </summary>
        /// <remarks>Destination Address is the MAC address of the station
        /// to which the frame is directed.</remarks>
        public MacAddress Dest { get; set; }


        /// <summary>
        /// Source Address
        /// </summary>
        /// <remarks>Source Address is the MAC address from which the
        /// packet originated.</remarks>
        public MacAddress Source { get; set; }

        public List<FlEthVlan> Vlans { get; set; }

        /// <summary>
        /// Ethertype that defines the type of frame being transmitted.
        /// </summary>
        public EthTypes Type { get; set; }

        #endregion


        #region Constructors

        public FlLayerEth()
        {
            Source = new MacAddress();
            Dest = new MacAddress();
            Vlans = new List<FlEthVlan>();
        }

        public FlLayerEth(IEndianBinaryReader b)
            : this()
        {
            // Only the C-VLAN and S-VLAN ethertypes are recognised as tags.
            Unpack(b, new ushort[0]);
        }

        #endregion


        #region Functional Methods

        /// <summary>
        /// Packs the header into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">Writer to pack into.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            Dest.Pack(b);
            Source.Pack(b);

            // Tags are written in list order, outer first, before the final ethertype.
            foreach (FlEthVlan vlan in Vlans)
            {
                vlan.Pack(b);
            }

            b.Write((ushort)Type);
        }

        /// <summary>
        /// Unpacks the header from an IEndianBinaryReader
        /// </summary>
        /// <param name="b">Reader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            Unpack(b, new ushort[0]);
        }

        /// <summary>
        /// alternateVlanEthertypes lets extra ethertypes be treated as VLAN tags. Each match reads
        /// a tag and then the next ethertype, so stacked tags are collected outer first.
        /// </summary>
        public void Unpack(IEndianBinaryReader b, params ushort[] alternateVlanEthertypes)
        {
            // Clear first so a reused instance does not keep tags from an earlier frame.
            Vlans.Clear();

            Dest.Unpack(b);
            Source.Unpack(b);
            EthTypes typeVlan = (EthTypes)b.ReadUInt16();

            while (
                (typeVlan == EthTypes.CVlan) ||
                (typeVlan == EthTypes.SVlan) ||
                (alternateVlanEthertypes.Contains((ushort)typeVlan))
                )
            {
                VlanTag vlantag = new VlanTag(b);
                Vlans.Add(new FlEthVlan(typeVlan, vlantag));
                typeVlan = (EthTypes)b.ReadUInt16();
            }

            // The first ethertype that is not a VLAN type becomes the frame type.
            Type = typeVlan;
        }

        #endregion
    }
}
