/*
 * Wraps an FlLayerMldV1 as a frame. The constructors create a layer, take one, or create one and
 * unpack it from a reader. Packing, unpacking and printing go straight to that layer, and dynamic
 * fields are filled using the layer of the parent IPv6 frame.
 */
namespace FrameLib
{
    #region Class Declaration

    public class FlFrameMldV1 : FlFrameBase
    {
        public FlLayerMldV1 MldV1 { get { return this.layer as FlLayerMldV1; } }

        public FlFrameMldV1()
        {
            this.layer = new FlLayerMldV1();
        }

        public FlFrameMldV1(FlLayerMldV1 mldV1)
        {
            this.layer = mldV1;
        }

        public FlFrameMldV1(Utilities.IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }


        /// <summary>
        /// Fills layer(s) with any dynamic fields.
        /// </summary>
        public override void FillDynamicFields()
        {
            // Parent must be an FlFrameIpv6, or this cast throws. A null Parent fails on the next
            // line, so the frame has to sit under an IPv6 frame before this runs.
            FlFrameIpv6 parentIpv6 = (FlFrameIpv6)this.Parent;
            this.MldV1.FillDynamicFields(parentIpv6.Ipv6);
        }

        /// <summary>
        /// Prints the layer.
        /// </summary>
        /// <returns>A string of the layer.</returns>
        public override string ToString()
        {
            return this.MldV1.ToString();
        }

        internal override void Pack(Utilities.IEndianBinaryWriter b)
        {
            this.MldV1.Pack(b);
        }

        internal override void Unpack(Utilities.IEndianBinaryReader b)
        {
            this.MldV1.Unpack(b);
        }
    }

    #endregion
}
