using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Represents the Authentication option of DHCPv6 layer
    /// </summary>
    public class FlDhcpV6AuthenticationOption : FlDhcpV6OptionBase
    {
        #region Members

        /// <summary>
        /// The authentication protocol
        /// </summary>
        public byte Protocol { get; set; }

        /// <summary>
        /// The authentication algorithm
        /// </summary>
        public byte Algorithm { get; set; }

        /// <summary>
        /// The replay detection method
        /// </summary>
        public byte ReplayDetectionMethod { get; set; }

        /// <summary>
        /// Backing field so that the setter can enforce the 8-byte size.
        /// </summary>
        private byte[] replayDetectionInformation;
        /// <summary>
        /// The replay detection information (8 bytes in length)
        /// </summary>
        public byte[] ReplayDetectionInformation
        {
            get { return this.replayDetectionInformation; }
            set
            {
                // A null or wrongly sized array is rejected, so Pack always writes exactly 8 bytes
                // here.
                if (value == null || value.Length != 8)
                    throw new InvalidOperationException("Length of replay detection information must be 8 bytes");
                this.replayDetectionInformation = value;
            }
        }

        /// <summary>
        /// The authentication information
        /// </summary>
        public List<byte> AuthenticationInformation { get; private set; }

        #endregion



        #region Methods

        /// <summary>
        /// Default constructor
        /// </summary>
        public FlDhcpV6AuthenticationOption()
            : this(0, 0, 0, new byte[8], new byte[0])
        { }

        /// <summary>
        /// Constructor that assigns values to all members
        /// </summary>
        /// <param name="protocol">The authentication protocol</param>
        /// <param name="algorithm">The authentication algorithm</param>
        /// <param name="replayDetectionMethod">The replat detection method</param>
        /// <param name="replayDetectionInformation">The replay detection information (8 bytes in length)</param>
        /// <param name="authenticationInformation">The authentication information</param>
        public FlDhcpV6AuthenticationOption(byte protocol,
                                            byte algorithm,
                                            byte replayDetectionMethod,
                                            byte[] replayDetectionInformation,
                                            byte[] authenticationInformation)
        {
            // The fields are set in order, and the list must exist before FillDynamicFields counts
            // it.
            this.OptionCode = FlDhcpV6OptCodes.Authentication;
            this.Protocol = protocol;
            this.Algorithm = algorithm;
            this.ReplayDetectionMethod = replayDetectionMethod;
            this.ReplayDetectionInformation = replayDetectionInformation;
            this.AuthenticationInformation = new List<byte>();
            this.AuthenticationInformation.AddRange(authenticationInformation);
            // OptionLength is derived from the list size. It must be refreshed the same way after
            // AuthenticationInformation is edited.
            FillDynamicFields();
        }

        /// <summary>
        /// Constructor. Unpacks all members of this instance from an IEndianBinaryReader.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public FlDhcpV6AuthenticationOption(IEndianBinaryReader b)
            : this()
        {
            // The default constructor creates the list and an 8-byte replay array before Unpack
            // overwrites them.
            Unpack(b);
        }

        /// <summary>
        /// Packs this instance into an IEndianBinaryWriter
        /// </summary>
        /// <param name="b">The IEndianBinaryWriter to pack into</param>
        public override void Pack(IEndianBinaryWriter b)
        {
            // This method does not recompute OptionLength, so FillDynamicFields must have run
            // after the last change to the contents.
            base.Pack(b);
            b.Write(Protocol);
            b.Write(Algorithm);
            b.Write(ReplayDetectionMethod);
            b.Write(ReplayDetectionInformation);
            b.Write(this.AuthenticationInformation.ToArray());
        }

        /// <summary>
        /// Unpacks this instance from an EndianBinaryReader, assumes BaseStream is positioned
        /// at the start of the option.
        /// </summary>
        /// <param name="b">The IEndianBinaryReader to unpack from.</param>
        public override void Unpack(IEndianBinaryReader b)
        {
            // Cleared first so that unpacking into an instance again replaces the contents instead
            // of appending to them.
            this.AuthenticationInformation.Clear();
            base.Unpack(b);
            // The fixed part is 1 + 1 + 1 + 8 = 11 bytes, so a shorter option cannot hold it.
            if (this.OptionLength < 11)
                throw new InvalidOperationException("Option length is short so we cannot unpack ( < 11 bytes )");

            Protocol = b.ReadByte();
            Algorithm = b.ReadByte();
            ReplayDetectionMethod = b.ReadByte();
            // The setter throws if fewer than 8 bytes come back.
            ReplayDetectionInformation = b.ReadBytes(8);
            // The rest of the option is authentication data. For example, an OptionLength of 15
            // leaves 15 - 11 = 4 bytes.
            this.AuthenticationInformation.AddRange(b.ReadBytes(this.OptionLength - 11));
        }

        /// <summary>
        /// Fills dynamic fields in this instance
        /// </summary>
        public override void FillDynamicFields()
        {
            // 11 fixed bytes plus the data, so 20 bytes of data give 31.
            this.OptionLength = (ushort)(11 + this.AuthenticationInformation.Count);
        }

        #endregion
    }
}
