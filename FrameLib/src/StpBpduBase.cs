using System;
using System.Linq;
using Utilities;
using Selvorio.Comm.Traffic;

//--CODE GENERATOR BEGIN--
namespace FrameLib
{
    /// <summary>
    /// The base class for STP BPDU layers.
    /// </summary>
    [TypeDisplayInfoAbstractAttribute("STP BPDU",
        typeof(StpBpduConfiguration),
        typeof(StpBpduRstp),
        typeof(StpBpduTopologyChange))]
    public abstract class StpBpduBase : FlLayer
    {
        /// <summary>
        /// Unpack the first layer in the STP BPDU stream that is read from the given data
        /// and return the created layer.
        /// </summary>
        /// <param name="b">Binary reader to unpack from.</param>
        /// <returns>The created layer.</returns>
        public static StpBpduBase StaticUnpack(IEndianBinaryReader b)
        {
            // The stream position is restored after the peek so the subclass reads the type again
            // and checks it.
            StpBpduType val = (StpBpduType)b.ReadByte();
            b.BaseStream.Position -= 1;
            if (val == StpBpduType.Configuration)
            {
                return new StpBpduConfiguration(b);
            }
            else if (val == StpBpduType.RapidOrMultipleSpanningTree)
            {
                return new StpBpduRstp(b);
            }
            else if (val == StpBpduType.TopologyChange)
            {
                return new StpBpduTopologyChange(b);
            }
            // Unknown BPDU types end parsing with an exception.
            throw new InvalidOperationException("Unknown STP BPDU type");
        }

        /// <summary>
        /// Type field is the type of BPDU.
        /// </summary>
        public StpBpduType Type { get; protected set; }

        /// <summary>
        /// Pack the STP BPDU layer into the given binary writer.
        /// </summary>
        /// <param name="b">Binary writer to write with.</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // Subclasses call this first, so the type byte always starts the BPDU.
            b.Write((Byte)Type);
        }

        /// <summary>
        /// Unpack the STP BPDU layer from the given binary reader to to over
        /// the contents of this layer.
        /// </summary>
        /// <param name="b">Binary reader to read the data from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // Reads only the type; subclasses check it against the type they expect.
            Type = (StpBpduType)b.ReadByte();
        }

        #region protected constructor
        /// <summary>
        /// Protected constructor for the STP BPDU layer.
        /// </summary>
        protected StpBpduBase()
        {
        }
        #endregion
    }
}
//--CODE GENERATOR END--
