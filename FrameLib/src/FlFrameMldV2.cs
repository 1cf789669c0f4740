/*
 * Wraps an FlLayerMldV2 and passes Pack, Unpack and ToString to it. The reader constructor builds
 * a default layer first and then unpacks over it.
 */
namespace FrameLib
{
    #region Class Declaration

    public class FlFrameMldV2 : FlFrameBase
    {
        public FlLayerMldV2 MldV2 { get { return this.layer as FlLayerMldV2; } }

        public FlFrameMldV2()
        {
            this.layer = new FlLayerMldV2();
        }

        public FlFrameMldV2(FlLayerMldV2 mldV2)
        {
            this.layer = mldV2;
        }

        public FlFrameMldV2(Utilities.IEndianBinaryReader b)
            : this()
        {
            this.Unpack(b);
        }


        /// <summary>
        /// Fills layer(s) with any dynamic fields.
        /// </summary>
        public override void FillDynamicFields()
        {
            // Filling needs the enclosing IPv6 layer. A parent of any other frame type makes the
            // cast throw, and a missing parent fails when Ipv6 is read.
            FlFrameIpv6 parentIpv6 = (FlFrameIpv6)this.Parent;
            this.MldV2.FillDynamicFields(parentIpv6.Ipv6);
        }

        /// <summary>
        /// Prints the layer.
        /// </summary>
        /// <returns>A string of the layer.</returns>
        public override string ToString()
        {
            return this.MldV2.ToString();
        }

        internal override void Pack(Utilities.IEndianBinaryWriter b)
        {
            this.MldV2.Pack(b);
        }

        internal override void Unpack(Utilities.IEndianBinaryReader b)
        {
            this.MldV2.Unpack(b);
        }
    }

    #endregion
}
