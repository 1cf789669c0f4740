using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents an LLDP TimeToLive TLV.
    /// </summary>
    public class FlLldpTimeToLive : FlLldpTlvValueBase
    {
        #region Attributes
        /// <summary>
        /// The time in seconds that the recipient
        /// of this frame should hold on to the data
        /// Specifically, how long should the receiver
        /// wait to receive another LLDP message before
        /// it considers the local LLDP chassis/port gone
        /// </summary>
        public UInt16 TimeToLive
        {
            get;
            set;
        }
        #endregion

        #region Constructors
        public FlLldpTimeToLive()
        {
            TimeToLive = 0;
        }

        public FlLldpTimeToLive(ushort time)
        {
            TimeToLive = time;
        }

        // Create object and unpack
        public FlLldpTimeToLive(IEndianBinaryReader b)
        {
            Unpack(b);
        }
        #endregion

        #region Methods
        public override void Pack(IEndianBinaryWriter b)
        {
            b.Write(TimeToLive);
        }

        /// <summary>
        ///  Unpacks the given EndianBinaryReader, parsing this object
        /// </summary>
        /// <param name="b">Given EndianBinaryReader to unpack</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            TimeToLive = b.ReadUInt16();
        }
        #endregion
    }
}
