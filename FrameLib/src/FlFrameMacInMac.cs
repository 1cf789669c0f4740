/*
 * Frame made of one MAC-in-MAC layer, optionally followed by a payload frame. Pack writes the
 * layer and then Payload if one is set. Unpack reads only the layer, which itself takes in the
 * whole encapsulated frame, so Payload is never filled from a reader. FillDynamicFields reaches
 * only Payload and leaves the MAC-in-MAC layer as it is.
 */
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an MacInMac frame.  
    /// MacInMac specifications can be found at http://standards.ieee.org/findstds/standard/802.1ah-2008.html.
    /// </summary>
    public class FlFrameMacInMac : FlFrameBase
    {
        public FlLayerMacInMac MacInMac
        {
            get
            {
                return layer as FlLayerMacInMac;
            }
        }

        public FlFrameMacInMac() 
            : base()
        {
            layer = new FlLayerMacInMac();
        }

        public FlFrameMacInMac(FlLayerMacInMac macInMac) 
            : base() 
        {
            layer = macInMac;
        }

        /// <summary>
        /// this() creates the default layer, and Unpack then overwrites its fields from the reader.
        /// </summary>
        public FlFrameMacInMac(IEndianBinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override string ToString()
        {
            return MacInMac.ToString() + "\n";
        }

        public override void FillDynamicFields()
        {
            if (Payload != null)
            {
                Payload.FillDynamicFields();
            }
        }

        internal override void Pack(IEndianBinaryWriter b)
        {
            MacInMac.Pack(b);
            if (Payload != null)
            {
                Payload.Pack(b);
            }
        }

        internal override void Unpack(IEndianBinaryReader b)
        {
            // The layer reads everything left in the stream as its encapsulated frame, then
            // rewinds over that frame's trailer bytes.
            MacInMac.Unpack(b);
        }
    }
}
