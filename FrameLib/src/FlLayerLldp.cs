using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the LLDP layer of an an LLDP frame
    /// </summary>
    public class FlLayerLldp : FlLayer
    {
       #region Attributes
       /// <summary>
       /// An array of one or more TLVs included in this
       /// frame
       /// </summary>
       public List<FlLldpTlv> Tlvs
       {
           get;
           private set;
       }
       #endregion

       #region Constructors
       /// <summary>
       /// Default constructor
       /// </summary>
       public FlLayerLldp()
           : base()
       {
           Tlvs = new List<FlLldpTlv>();
       }

       /// <summary>
       /// Constructor that initializes the array of TLVs
       /// </summary>
       /// <param name="tlvs">List of TLVs</param>
       public FlLayerLldp(List<FlLldpTlv> tlvs)
           : base()
       {
           // The caller's list is kept, so later Unpack calls clear that same list.
           Tlvs = tlvs;
       }
       #endregion

       #region Methods
       public override void Pack(IEndianBinaryWriter b)
       {
           foreach (FlLldpTlv tlv in Tlvs)
               tlv.Pack(b);
       }

       /// <summary>
       /// Reads TLVs until four or fewer bytes remain in the stream; the stream length, not an End
       /// TLV, ends the loop.
       /// </summary>
       public override void Unpack(IEndianBinaryReader b)
       {
           Tlvs.Clear();
           while (b.BaseStream.Position + 4 < b.BaseStream.Length)
           {
               Tlvs.Add(new FlLldpTlv(b));
           }
       }
       #endregion
    }
}
