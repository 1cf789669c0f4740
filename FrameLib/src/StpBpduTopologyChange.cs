using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The STP topology change BPDU layer.
    /// </summary>
    public class StpBpduTopologyChange : StpBpduBase
    {

        /// <summary>
        /// Create a default STP topology change BPDU.
        /// </summary>
        public StpBpduTopologyChange()
        {
            // A topology change BPDU is just its type byte, with no other fields.
            Type = StpBpduType.TopologyChange;
        }

        /// <summary>
        /// Create a StpBpduTopologyChange layer from the given binary reader.
        /// </summary>
        public StpBpduTopologyChange(IEndianBinaryReader b)
        {
            // Reads the one type byte and throws if it is wrong.
            Unpack(b);
        }

        /// <summary>
        /// Pack the STP topology change BPDU into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write the data with.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // Only the type byte is written.
            base.Pack(b);
        }

        /// <summary>
        /// Unpack the STP topology change BPDU from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            base.Unpack(b);
            // A wrong type byte throws here.
            if (Type != StpBpduType.TopologyChange)
            {
                throw new InvalidOperationException("Wrong BPDU Type");
            }
        }

    }
}
//--CODE GENERATOR END--
