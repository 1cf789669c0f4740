using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using System.IO;
using Selvorio.Comm.Traffic;
using System.Security.Cryptography;

namespace FrameLib
{
    /// <summary>
    /// A class representing IPv4 packets. Please refer to http://www.networksorcery.com/enp/protocol/ip.htm for an IPv4 header format.
    /// </summary>
    public class FlLayerIpv4 : FlLayer
    {
        /// <summary>
        /// Represents the IPv4 version and header length ("Vhl") field in an IPv4 header
        /// </summary>
        public FlIpv4Vhl Vhl { get; set; }

        /// <summary>
        /// Represrnts the IPv4 Type of Service ("Tos") field in an IPv4 header
        /// </summary>
        public FlIpv4Tos Tos { get; set; }

        /// <summary>
        /// Represents the Total length field in an IPv4 header
        /// </summary>
        public ushort TotalLength { get; set; }

        /// <summary>
        /// Represents the Identification field in an IPv4 header, a 16bit number identifying the packet.
        /// </summary>
        public ushort Id { get; set; }

        /// <summary>
        /// Represents the flag and fragment offset fields in an IPv@ header
        /// </summary>
        public FlIpv4Fragment Fragment { get; set; }

        /// <summary>
        /// Represents the time to live field in an IPv4 header. 
        /// </summary>
        public byte TimeToLive { get; set; }

        /// <summary>
        /// Repreresents the IP protocol that has been used for communication
        /// </summary>
        public IpProtocol Protocol { get; set; }

        /// <summary>
        /// Represents the IPv4 Header Checksum
        /// </summary>
        public ushort Checksum { get; set; }

        /// <summary>
        /// The address that sent the packet
        /// </summary>
        public IpAddress Source { get; set; }

        /// <summary>
        /// The address that the packet is directed to
        /// </summary>
        public IpAddress Dest { get; set; }

        /// <summary>
        /// A list of IPv4 options
        /// </summary>
        public List<FlLayerIpv4OptionsBase> Options { get; private set; }

        /// <summary>
        /// Creates an IPv4 header with the following defaults:
        /// 1. TimeToLive = 1
        /// </summary>
        public FlLayerIpv4() : base ()
        {
            // The parts are created here so Pack and Unpack can call into them on a new instance
            // without null checks.
            Options = new List<FlLayerIpv4OptionsBase>();
            Vhl = new FlIpv4Vhl();
            Tos = new FlIpv4Tos();
            Fragment = new FlIpv4Fragment();
            Source = new IpAddress();
            Dest = new IpAddress();
            TimeToLive = 1;
        }

        /// <summary>
        /// Packs IPv4 header into the data stream, updates the stream as necessary.
        /// Once this line is complete it will call each individual header object update
        /// its respective data.
        /// </summary>
        /// <param name="b"></param>
        public override void Pack (IEndianBinaryWriter b)
        {
            // Pack base header
            Vhl.Pack (b);
            Tos.Pack (b);
            b.Write(TotalLength);
            b.Write(Id);
            Fragment.Pack (b);
            b.Write(TimeToLive);
            b.Write( (byte)Protocol);
            // The stored Checksum is written as it stands. Call FillDynamicFields first, or the
            // packet carries whatever value was last set.
            b.Write(Checksum);
            Source.Pack (b);
            Dest.Pack (b);

            // Pack Options
            foreach (FlLayerIpv4OptionsBase o in Options)
            {
                // Options follow the 20 fixed bytes and are written as they are, so the header
                // ends on a 32-bit boundary only after FixOptionsAndHeader has added padding.
                o.Pack(b);
            }
        }

        public override void Unpack(IEndianBinaryReader b)
        {
            // Cleared first so that unpacking into a reused instance does not keep options from an
            // earlier packet.
            Options.Clear();
            // Fields are read in the same order Pack writes them, so the two methods must change
            // together.
            Vhl.Unpack (b);
            Tos.Unpack (b);
            TotalLength = b.ReadUInt16();
            Id = b.ReadUInt16();
            Fragment.Unpack (b);
            TimeToLive = b.ReadByte();
            Protocol = (IpProtocol)b.ReadByte();
            Checksum = b.ReadUInt16();
            Source.Unpack (b);
            Dest.Unpack (b);
            // Unpack Options, this is gross
            // The header field indicates how long the header is in 32bit intervals, base
            // header is 5 intervals, thus options length is in bytes is...
            int optLengthbytes = Vhl.HeaderLength * 4 - 20;
            // For example, HeaderLength 6 gives 6*4-20 = 4 option bytes. A HeaderLength below 5
            // makes the count negative, and then no options are read.
            while (optLengthbytes > 0)
            {
                // Each option reads its own bytes from the reader. An unknown option takes all the
                // remaining option bytes.
                FlLayerIpv4OptionsBase o = FlLayerIpv4OptionsBase.UnpackOpt(b, optLengthbytes);
                Options.Add(o);
                optLengthbytes -= o.GetLength();
            }
        }

        /// <summary>
        /// Updates any data fields based on the values in the layer, as well as values in any related layers
        /// </summary>
        /// <param name="payload">Any payload layers that belong with this layer</param>
        public void FillDynamicFields(params FlLayer[] payload)
        {
            // Order matters. Padding changes the header length, the total length includes the
            // header, and the checksum covers both fields.
            FixOptionsAndHeader();
            FixTotalLength(payload);
            Checksum = GenerateChecksum();
        }


        /// <summary>
        /// Changes the checksum, than calculates the new checksum
        /// </summary>
        /// <returns></returns>
        public ushort GenerateChecksum()
        {
            // checksum has to be zero to calculate the checksum ...
            ushort oldChecksum = Checksum;
            // The IPv4 checksum is computed over the header with its checksum field set to zero.
            Checksum = 0;
            // large hack send the packet out to a memory strea
            MemoryStream stream = new MemoryStream();
            EndianBinaryWriter writer = new EndianBinaryWriter(stream);
            // Pack writes the options as well, so the checksum covers them.
            this.Pack(writer);
            writer.Close();
            ushort ret = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(stream.ToArray());
            // The previous value is put back so this method only reports the checksum.
            // FillDynamicFields is what stores it.
            Checksum = oldChecksum;
            return ret;
        }
      
        /// <summary>
        /// Fill in dynamic fields, the header length and the options
        /// </summary>
        private void FixOptionsAndHeader()
        {
            // Options need to be filled out to a size divisible by four in bytes.
            // First determine the minimum size in bytes needed
            // An IPv4 header is 20 bytes long!
            int byteLength = 20;
            foreach (FlLayerIpv4OptionsBase o in Options)
            {
                byteLength += o.GetLength();
            }
            // Padding always ends with an EOL. A remainder of 1 adds NOP, NOP, EOL, a remainder of
            // 2 adds NOP, EOL, and a remainder of 3 adds one EOL. For example, 20 bytes plus a
            // 4-byte router alert plus one NOP is 25, which becomes 28. A header that is already
            // aligned gets nothing added, so running this again is harmless.
            while (byteLength % 4 != 0)
            {
                if (byteLength % 4  == 3)
                {
                    Options.Insert(Options.Count, new FlLayerIpv4OptionEol());
                }
                else
                {
                    Options.Insert(Options.Count, new FlLayerIpv4OptionNop());
                }
                byteLength += 1;
            }
            // The header length counts 32-bit words, so 28 bytes gives 7.
            Vhl.HeaderLength = (byte)(byteLength / 4);
        }

        /// <summary>
        /// Calculate the total length by looking at the length of the header, options and other payloads
        /// </summary>
        /// <param name="payload">Other payloads that come after this header</param>
        private void FixTotalLength(FlLayer[] payload)
        {
            // This must run after FixOptionsAndHeader so that any padding options are already in
            // the list.
            TotalLength = (ushort) this.GetLength();
            foreach (FlLayer p in payload)
            {
                // With no payload layers, TotalLength equals the header length alone.
                TotalLength += (ushort)p.GetLength();
            }
        }
    }
}
