/*
 * Builds and parses MLDv2 messages. FlLayerMldV2 writes a one-byte type and passes the rest to a
 * FlLayerMldV2Data subclass, a query or a report, and Unpack picks that subclass from the type
 * byte. Each checksum method packs the whole message with the checksum field set to zero, sums the
 * bytes and then puts the old checksum back. FillDynamicFields stores that result, so set Type and
 * the other fields before calling it.
 */
using System;
using System.Linq;
using System.IO;
using Utilities;

namespace FrameLib
{
	public class FlLayerMldV2 : FlLayer
	{
		public FlMldV2Type Type {get; set;}
		public FlLayerMldV2Data Data {get; set;}

		/// <summary>
		/// Type is not set here, and Pack writes whatever Type holds whichever Data class is
		/// present, so a caller building a query sets Type itself.
		/// </summary>
		public FlLayerMldV2() 
        {
            Data = new FlLayerMldV2Query();
        }
        
        [Obsolete]
		public void FillDynamicFields()
		{
			Data.Checksum = GenerateChecksum();
		}
		public void FillDynamicFields(FlLayerIpv6 ipLayer)
		{
			Data.Checksum = GenerateChecksum(ipLayer);
		}
        [Obsolete]
		public ushort GenerateChecksum()
		{
            ushort savedCheckSum = this.Data.Checksum;

            // The checksum field is inside the packed bytes, so it must be zero while they are
            // summed, or the old value would feed into the new one.
            this.Data.Checksum = 0; // zero it out for the calulation

            MemoryStream theStream = new MemoryStream();
            EndianBinaryWriter binaryWriter = new EndianBinaryWriter(theStream);

            this.Pack(binaryWriter);
            binaryWriter.Close();
				
            ushort csum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(theStream.ToArray());

            this.Data.Checksum = savedCheckSum;

            return csum;
		}
		public ushort GenerateChecksum(FlLayerIpv6 ipLayer)
		{
            ushort savedCheckSum = this.Data.Checksum;

            this.Data.Checksum = 0; // zero it out for the calulation

            MemoryStream theStream = new MemoryStream();
            EndianBinaryWriter binaryWriter = new EndianBinaryWriter(theStream);

            this.Pack(binaryWriter);
            binaryWriter.Close();
            // Besides the message bytes, the sum covers the IPv6 source and destination addresses,
            // the message length from GetLength and the ICMPv6 next-header value.
            ushort csum = IpV6HeaderChecksum.Calculate(ipLayer.Header.Source, ipLayer.Header.Destination, (ushort)GetLength(), (byte)FlIpProtocol.Ipv6IcmpV6, theStream.ToArray());
            
            this.Data.Checksum = savedCheckSum;
            
            return csum;
		}
        #region FlLayer Overrides

        public override void Pack(IEndianBinaryWriter b)
		{
			b.Write((byte)Type);
            
            if (Data == null)
            {
                throw new ApplicationException("No data to send");
            }
            
            Data.Pack(b);
        }
        public override void Unpack(IEndianBinaryReader b)
        {
            // Type is assigned before the check, so after an unknown-type exception it still holds
            // the byte that was read.
            Type = (FlMldV2Type)b.ReadByte();

            if (Type == FlMldV2Type.Query)
            {
                Data = new FlLayerMldV2Query(b);
            }
            else if (Type == FlMldV2Type.Report)
            {
                Data = new FlLayerMldV2Report(b);
            }
            else
            {
                throw new ApplicationException("Unknown type " + Type);
            }
        }

        #endregion
	}

    #region FlLayerMldV2Data

    [TypeDisplayInfoAbstract("MLDv2 Data", typeof(FlLayerMldV2Report), typeof(FlLayerMldV2Query))]
    public abstract class FlLayerMldV2Data : FlLayer
    {
        public abstract ushort Checksum {get; set;}

        protected FlLayerMldV2Data()
        {
        }
    }


    #endregion
}
