using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The PPP PAP layer.
    /// </summary>
    public class FlLayerPppPap : FlLayer
    {
        /// <summary>
        /// Data field is the PAP data in this layer, either a request or a response.
        /// </summary>
        public FlLayerPppPapData Data { get; set; }

        /// <summary>
        /// Create a default PPP PAP layer.
        /// </summary>
        public FlLayerPppPap()
        {
            // A new layer starts as an authentication request until it is replaced or unpacked.
            Data = new FlLayerPppPapDataRequest();
        }

        /// <summary>
        /// Pack the PPP PAP layer into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // The PAP layer has no header of its own; all of its bytes belong to Data.
            Data.Pack(b);
        }

        /// <summary>
        /// Unpack the PPP PAP layer from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // Replaces Data with a request or response object, depending on the code byte.
            Data = FlLayerPppPapData.StaticUnpack(b);
        }

        internal  void FillDynamicFields()
        {
            // Refreshes only the lengths of Data, because this layer has no fields of its own.
            Data.FillDynamicFields();
        }
    }
}
//--CODE GENERATOR END--
