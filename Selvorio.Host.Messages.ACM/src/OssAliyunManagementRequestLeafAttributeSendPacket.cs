using Utilities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Request for the SendPacket leaf: a stream id byte, a 2-byte packet length, then the packet
	/// bytes. The length is never stored; it is always taken from the packet list.
	/// </summary>
	public class OssAliyunManagementRequestLeafAttributeSendPacket : OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeSendPacket>, IHasByteLength
	{
		#region Private Fields

		private byte _streamID;
		private IList<byte> _packet;

		#endregion

		#region Constructors

		public OssAliyunManagementRequestLeafAttributeSendPacket() : base()
		{
			_streamID = 0;
			// The packet list has no fixed count, unlike the lists in OssInitialization.
			_packet = new BoundedList<byte>();
			base.Leaf = OssAliyunManagementLeaf.SendPacket;
		}

		public OssAliyunManagementRequestLeafAttributeSendPacket(byte streamID, IEnumerable<byte> packet) : this()
		{
			StreamID = streamID;
			ListOps.AddRange(Packet, packet);
		}

		public OssAliyunManagementRequestLeafAttributeSendPacket(byte streamID, params byte[] packet) : this()
		{
			StreamID = streamID;
			ListOps.AddRange(Packet, packet);
		}

		#endregion

		#region Field Definitions

		/// <summary>
		/// Stream ID
		/// </summary>
		public byte StreamID
		{
			get
			{
				return _streamID;
			}
			set
			{
				if (value != _streamID)
				{
					_streamID = value;
					OnPropertyChanged(new PropertyChangedEventArgs("StreamID"));	
				}
			}
		}

		/// <summary>
		/// Packet Length
		/// </summary>
		public ushort PacketLength
		{
			get
			{
				// Worked out from Packet.Count and has no setter, so the packed length always
				// comes from the list as it stands.
				return (ushort) Packet.Count;
			}
		}

		/// <summary>
		/// Packet
		/// </summary>
		public IList<byte> Packet
		{
			get
			{
				return _packet;
			}
			set
			{
				if (value == _packet) return;
				// A null list throws. Any size is accepted here.
				if (value == null) throw new ArgumentNullException();
				_packet = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Packet"));
			}
		}
		#endregion
		
		public override OssAliyunManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Assigning SendPacket again does nothing; any other value throws.
				if (value != OssAliyunManagementLeaf.SendPacket) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "SendPacket");
			}
		}

		#region Equality Override

		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeSendPacket other)
		{
			if ((object)other == null) return false;

			// The packet is compared byte by byte. PacketLength needs no check of its own because
			// it follows from the packet.
			return (base.Equals(other) && StreamID.Equals(other.StreamID) && Packet.SequenceEqual(other.Packet));
		}

		public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
		{
			if ((object)other != null && typeof(OssAliyunManagementRequestLeafAttributeSendPacket).IsAssignableFrom(other.GetType())) return Equals((OssAliyunManagementRequestLeafAttributeSendPacket)other);
			else return false;
		}

		#endregion

		#region Packing Override

		/// <summary>
		 /// Packs the model using the passed writer
		 /// </summary>
		 /// <param name="writer">The IEndianBinaryWriter with which the class is packed</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write(StreamID);
			// Written as a ushort, 2 bytes, directly before the bytes it counts.
			// UnpackClassifiedFields reads it back in the same position.
			writer.Write(PacketLength);
			for(int i0 = 0; i0 < Packet.Count; i0++)
			{
				writer.Write(Packet[i0]);
			}
		}
		#endregion


		#region Cloning Methods

		/// <summary>
		/// Clones this instance of OssAliyunManagementRequestLeafAttributeSendPacket.
		/// </summary>
		/// <returns>A deep copy of this instance.</returns>
		public OssAliyunManagementRequestLeafAttributeSendPacket CloneSpecific()
		{
			var result = new OssAliyunManagementRequestLeafAttributeSendPacket();
			result.StreamID = StreamID;
			result.Packet = ListOps.Clone(Packet);
			return result;
		}
		
		#endregion


		#region Length Methods


		/// <summary>
		 /// The length of this model, minus any length field and/or classifier
		 /// </summary>
		 /// <returns>The length of this model</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			length ++;
			// 1 byte of stream id plus 2 bytes of length plus the packet. For example, a 10-byte
			// packet gives 13.
			length += 2;
			length += Packet.Count;
			return length;
		}
		
		
		int IHasByteLength.IGetByteLength()
		{ 
			return GetByteLength();
		}
		
		#endregion

		#region Printing Override

		/// <summary>
		/// Write a description of this structure to the given string builder.
		/// </summary>
		/// <param name="builder">String builder to write the description to.</param>
		/// <param name="indent">Indent amount to use.</param>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintField("Stream ID", StreamID, builder, indent, FieldDisplayMode.Hidden);
			PrintField("Packet Length", PacketLength, builder, indent, FieldDisplayMode.Hidden);
			PrintField("Packet", Packet, builder, indent, FieldDisplayMode.Value);
		}
		#endregion

		#region Unpack Override
		
		/// <summary>
		 /// Unpack classified fields from the file
		 /// </summary>
		 /// <param name="reader">The EndianBinaryReader with which the fields are unpacked</param>
		 /// <returns>A result enum that says how successful the unpack process was </returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{	
			var unpacker = new PackableBase.Unpacker();
			try
			{
				StreamID = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "StreamID", reader.BaseStream);
			}
			
			// This local hides the property. If the read fails it stays 0, so the loop below reads
			// nothing.
			ushort PacketLength = 0;
			try
			{
				PacketLength = reader.ReadUInt16();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "PacketLength", reader.BaseStream);
			}
			try
			{
				// Cleared first so no earlier bytes remain. If a read fails part-way, the list
				// keeps the bytes read so far.
				Packet.Clear();
				while (Packet.Count < PacketLength)
				{
					byte value;
					value = reader.ReadByte();
					Packet.Add(value);
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "Packet", reader.BaseStream);
			}
			return unpacker.Result;			
		}
		#endregion

		#region Cloning Methods

		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}
}
