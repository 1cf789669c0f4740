/*
 * Holds one access-point record as nine fields and converts it to and from a fixed 48-byte binary
 * layout. The property setters store a value and raise PropertyChanged only when the value
 * differs. The constructors, Clone and ValidatedUnpack all assign through these setters, except
 * for the Ssid bytes, which are written into the existing list. Pack, ValidatedUnpack and
 * GetByteLength walk the fields in the same order, so adding, removing or reordering a field means
 * changing all three together. Equals compares field by field, and compares the Ssid bytes by
 * content.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// The Ssid list is kept at 32 entries. The default constructor builds it at that size and the
	/// Ssid setter rejects any other count, which keeps GetByteLength's fixed total in step with
	/// what Pack writes.
	/// </summary>
	public class AcmApRecord : PackableNotifyBase,
		IEquatable<AcmApRecord>, ICloneable, IHasByteLength
	{
		#region Constructors

		/// <summary>
		/// public default constructor
		/// </summary>
		public AcmApRecord()
		{
			ssidLength = (byte)0;
			// Ssid starts as a 32-entry list. The parameter constructor and ValidatedUnpack write
			// into this list rather than assigning a new one.
			ssid = new BoundedList<byte>(typeof(byte), 32, 32);
			// Bssid is set to an instance here, and its setter refuses null, so Equals, Pack and
			// Clone can call methods on it directly.
			bssid = new MacAddress();
			rssi = (sbyte)0;
			securityCode = WifiSecurityCode.Open;
			bandType = WifiBandType.Default;
			bssType = WifiBssType.Default;
			channel = (byte)0;
			maxDataRate = (UInt32)0;
		}

		/// <summary>
		/// public constructor with Parameters
		/// </summary>

		public AcmApRecord(Byte ssidLength, IEnumerable<Byte> ssid, MacAddress bssid, SByte rssi, WifiSecurityCode securityCode, WifiBandType bandType, WifiBssType bssType, Byte channel, UInt32 maxDataRate) 
		 : this()
		{
			// This runs after this(), so the 32-entry Ssid list already exists. SsidLength is
			// stored as given and is not checked against the ssid bytes.
			this.SsidLength = ssidLength;
			// The bytes go to SetEntries on the existing list instead of through the Ssid setter,
			// so the setter's 32-count check is not applied here.
			this.Ssid.SetEntries(ssid);
			this.Bssid = bssid;
			this.Rssi = rssi;
			this.SecurityCode = securityCode;
			this.BandType = bandType;
			this.BssType = bssType;
			this.Channel = channel;
			this.MaxDataRate = maxDataRate;
		}

		#endregion Constructors
		#region Fields

		byte ssidLength;
		IList<byte> ssid;
		MacAddress bssid;
		sbyte rssi;
		WifiSecurityCode securityCode;
		WifiBandType bandType;
		WifiBssType bssType;
		byte channel;
		UInt32 maxDataRate;
		#endregion Fields

		#region Properties

		/// <summary>
		/// Ssid Length
		/// </summary>
		public byte SsidLength
		{
			get { return ssidLength; }
			set
			{
				// The early return means that setting the same value raises no PropertyChanged
				// event. Every other setter follows the same pattern.
				if (value == this.SsidLength) { return; }
				ssidLength = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SsidLength"));
			}
		}

		/// <summary>
		/// Ssid
		/// </summary>
		public IList<byte> Ssid
		{
			get { return ssid; }
			set
			{
				// For an IList this == compares references, so a different list holding the same
				// bytes still goes on to the checks below and raises the event.
				if (value == this.Ssid) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				// Exactly 32 entries are required because Pack writes every entry and
				// GetByteLength counts 32 bytes. For example, a 31-entry list throws and leaves
				// the old list in place.
				if (value.Count != 32)
				{
					throw new ArgumentException("List count must be fixed size of 32");
				}
				ssid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ssid"));
			}
		}

		/// <summary>
		/// Bssid
		/// </summary>
		public MacAddress Bssid
		{
			get { return bssid; }
			set
			{
				if (value == this.Bssid) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				bssid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Bssid"));
			}
		}

		/// <summary>
		/// Rssi
		/// </summary>
		public sbyte Rssi
		{
			get { return rssi; }
			set
			{
				if (value == this.Rssi) { return; }
				rssi = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Rssi"));
			}
		}

		/// <summary>
		/// Security Code
		/// </summary>
		public WifiSecurityCode SecurityCode
		{
			get { return securityCode; }
			set
			{
				if (value == this.SecurityCode) { return; }
				securityCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SecurityCode"));
			}
		}

		/// <summary>
		/// Band Type
		/// </summary>
		public WifiBandType BandType
		{
			get { return bandType; }
			set
			{
				if (value == this.BandType) { return; }
				bandType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BandType"));
			}
		}

		/// <summary>
		/// Bss Type
		/// </summary>
		public WifiBssType BssType
		{
			get { return bssType; }
			set
			{
				if (value == this.BssType) { return; }
				bssType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BssType"));
			}
		}

		/// <summary>
		/// Channel
		/// </summary>
		public byte Channel
		{
			get { return channel; }
			set
			{
				if (value == this.Channel) { return; }
				channel = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Channel"));
			}
		}

		/// <summary>
		/// Max Data Rate
		/// </summary>
		public UInt32 MaxDataRate
		{
			get { return maxDataRate; }
			set
			{
				if (value == this.MaxDataRate) { return; }
				maxDataRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxDataRate"));
			}
		}
		#endregion Properties

		#region IEquatable

		/// <summary>
		/// Is this object equal to another AcmApRecord
		/// </summary>
		public virtual bool Equals(AcmApRecord other)
		{
			// A null other is unequal. Otherwise all nine fields must match, and Ssid uses
			// SequenceEqual, so two distinct lists with the same 32 bytes count as equal.
			if (other == null) { return false; }
			return
				SsidLength.Equals(other.SsidLength) &&
				Ssid.SequenceEqual(other.Ssid) &&
				Bssid.Equals(other.Bssid) &&
				Rssi.Equals(other.Rssi) &&
				SecurityCode.Equals(other.SecurityCode) &&
				BandType.Equals(other.BandType) &&
				BssType.Equals(other.BssType) &&
				Channel.Equals(other.Channel) &&
				MaxDataRate.Equals(other.MaxDataRate);
		}

		#endregion IEquatable
		#region IEndianPackable

		/// <summary>
		/// Serialize this instance to a writer
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			// Writes the layout that GetByteLength sizes: offset 0 is SsidLength, 1 to 32 is Ssid,
			// 33 to 38 is Bssid, 39 is Rssi, 40 is SecurityCode, 41 is BandType, 42 is BssType, 43
			// is Channel, and 44 to 47 is MaxDataRate.
			writer.Write(this.SsidLength);
			// Every Ssid entry is written whatever SsidLength holds, so a short name still takes
			// all 32 bytes.
			for (int i = 0; i < Ssid.Count; i++)
			{
				writer.Write(Ssid[i]);
			}
			this.Bssid.Pack(writer);
			writer.Write(this.Rssi);
			// The three enums are each written as one byte, which matches the single-byte reads
			// and casts in ValidatedUnpack.
			writer.Write((Byte)this.SecurityCode);
			writer.Write((Byte)this.BandType);
			writer.Write((Byte)this.BssType);
			writer.Write(this.Channel);
			writer.Write(this.MaxDataRate);
		}

		#endregion IEndianPackable
		#region ICloneable

		/// <summary>
		/// Makes a deep copy of this AcmApRecord
		/// </summary>
		public AcmApRecord Clone()
		{
			// Starts from a fresh record and copies each field through its setter. Ssid and Bssid
			// receive the results of ListOps.Clone and MacAddress.Clone instead of this record's
			// own instances.
			AcmApRecord clone = new AcmApRecord();
			clone.SsidLength = this.SsidLength;
			// The list returned by ListOps.Clone must still have 32 entries, or the Ssid setter
			// throws.
			clone.Ssid = ListOps.Clone(this.Ssid);
			clone.Bssid = (MacAddress)this.Bssid.Clone();
			clone.Rssi = this.Rssi;
			clone.SecurityCode = this.SecurityCode;
			clone.BandType = this.BandType;
			clone.BssType = this.BssType;
			clone.Channel = this.Channel;
			clone.MaxDataRate = this.MaxDataRate;
			return clone;
		}
		#endregion ICloneable
		#region IHasByteLength

		/// <summary>
		/// Returns the constant 48: 1 for SsidLength, 32 for Ssid, 6 for Bssid, 1 each for Rssi,
		/// the three enums and Channel, and 4 for MaxDataRate. It never looks at the current
		/// values.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			// SsidLength
			length += sizeof(byte);
			// Ssid
			length += sizeof(byte) * 32;
			// Bssid
			length += 6;
			// Rssi
			length += sizeof(sbyte);
			// SecurityCode
			length += sizeof(byte);
			// BandType
			length += sizeof(byte);
			// BssType
			length += sizeof(byte);
			// Channel
			length += sizeof(byte);
			// MaxDataRate
			length += sizeof(UInt32);
			return length;
		}
		/// <summary>
		/// Explicit interface form that forwards to GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}
		#endregion IHasByteLength
		#region IPrintable

		/// <summary>
		/// Writes a descripton of this object to a string builder
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			PrintField("Ssid Length", SsidLength, builder, indent, FieldDisplayMode.None);
			// Only Ssid is printed in Text mode, the same display mode its field descriptor
			// reports.
			PrintField("Ssid", Ssid, builder, indent, FieldDisplayMode.Text);
			PrintField("Bssid", Bssid, builder, indent, FieldDisplayMode.None);
			PrintField("Rssi", Rssi, builder, indent, FieldDisplayMode.None);
			PrintField("Security Code", SecurityCode, builder, indent, FieldDisplayMode.None);
			PrintField("Band Type", BandType, builder, indent, FieldDisplayMode.None);
			PrintField("Bss Type", BssType, builder, indent, FieldDisplayMode.None);
			PrintField("Channel", Channel, builder, indent, FieldDisplayMode.None);
			PrintField("Max Data Rate", MaxDataRate, builder, indent, FieldDisplayMode.None);
		}
		#endregion IPrintable
		#region IValidatedUnpackable

		/// <summary>
		/// Properties of this class:
		/// <para> |Property|</para>
		/// <para> SsidLength </para>
		/// <para> Ssid </para>
		/// <para> Bssid </para>
		/// <para> Rssi </para>
		/// <para> SecurityCode </para>
		/// <para> BandType </para>
		/// <para> BssType </para>
		/// <para> Channel </para>
		/// <para> MaxDataRate </para>
		/// </summary>
		protected override Endianness GetEndianness()
		{
			// Reports little-endian as this record's byte order.
			return Endianness.LittleEndian;
		}

		/// <summary>
		/// Unpacks and validates a AcmApRecord
		/// </summary>
		/// <param name="reader">An IEndianBinaryReader to unpack this message with</param>
		/// <returns>The result of unpacking</returns>
		public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
		{
			// The unpacker gathers the failures. Each field is read in its own try block, so a
			// failed read is reported under that field's name and the later fields are still
			// attempted from the stream's current position.
			var unpacker = new PackableBase.Unpacker();
			// SsidLength
			try
			{
				this.SsidLength = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "SsidLength", reader.BaseStream);
			}
			// Ssid
			try
			{
				// Reads into the existing list, so Ssid.Count bytes (normally 32) are consumed and
				// the list keeps its size. The Ssid setter and its event are not used for these
				// bytes.
				for (int i = 0; i < Ssid.Count; i++)
				{
					Ssid[i] = reader.ReadByte();
				}
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Ssid", reader.BaseStream);
			}
			// Bssid
			try
			{
				this.Bssid.Unpack(reader);
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Bssid", reader.BaseStream);
			}
			// Rssi
			try
			{
				this.Rssi = reader.ReadSByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Rssi", reader.BaseStream);
			}
			// SecurityCode
			try
			{
				// The byte is cast straight to the enum, so a byte with no named member is stored
				// as it is without raising an error. BandType and BssType below are handled the
				// same way.
				this.SecurityCode = (WifiSecurityCode)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "SecurityCode", reader.BaseStream);
			}
			// BandType
			try
			{
				this.BandType = (WifiBandType)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "BandType", reader.BaseStream);
			}
			// BssType
			try
			{
				this.BssType = (WifiBssType)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "BssType", reader.BaseStream);
			}
			// Channel
			try
			{
				this.Channel = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "Channel", reader.BaseStream);
			}
			// MaxDataRate
			try
			{
				this.MaxDataRate = reader.ReadUInt32();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "MaxDataRate", reader.BaseStream);
			}

			// Returns what the unpacker recorded. Fields read before or after a failure keep their
			// new values, and a single-value field whose read threw keeps its previous value.
			return unpacker.Result;
		}
		#endregion IValidatedUnpackable

		#region ICustomType

		/// <summary>
		/// Explicit ICloneable form that returns the typed Clone result as an object.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion ICustomType
	}
}
