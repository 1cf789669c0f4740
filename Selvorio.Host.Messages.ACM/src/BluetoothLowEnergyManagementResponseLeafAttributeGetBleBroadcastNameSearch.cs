/*
 * Models a response made of a return code followed by four slots, each slot an ID byte and an SSID
 * byte list, and converts it to and from its byte form. Pack writes the base class's bytes first,
 * then the return code, then each slot's ID followed by its SSID bytes. UnpackClassifiedFields
 * reads the same sequence back into the existing lists, and GetSpecificByteLength reports the 133
 * bytes this takes with 32-entry SSIDs. Properties raise PropertyChanged only on real changes, and
 * SSID setters reject any list whose count is not 32. The descriptor classes expose the fields to
 * generic code in the same order Pack writes them.
 */
namespace Selvorio.Host.Messages.ACM
{
	// BEGIN GENERATED CODE
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Text;
	using Selvorio.MetaStructure.Framework;
	using Utilities;
	////BEGIN GENERATED AUXILITARY_INTERFACES
	
	////END GENERATED AUXILITARY_INTERFACES
	public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>, IHasByteLength
	{
		#region Default Contructors
		/// <summary>
		/// Gives every field a default before any caller value is applied. The parameterised
		/// constructor runs this first, so the SSID lists already exist when it fills them.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch()
		{
			this.returnCode = AcmReturnCode.Success;
			this.ble1Id = (byte)0;
			// Each SSID starts as a BoundedList given 32 for both bounds, the same count the SSID
			// setters demand.
			this.ble1Ssid = new BoundedList<byte>(typeof(byte), 32, 32);
			this.ble2Id = (byte)0;
			this.ble2Ssid = new BoundedList<byte>(typeof(byte), 32, 32);
			this.ble3Id = (byte)0;
			this.ble3Ssid = new BoundedList<byte>(typeof(byte), 32, 32);
			this.ble4Id = (byte)0;
			this.ble4Ssid = new BoundedList<byte>(typeof(byte), 32, 32);
			// Assigns through base.Leaf because the override below never stores anything. Setting
			// this.Leaf here would leave the classifier unset.
			base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch;
		}
		/// <summary>
		/// Scalars go through the property setters. Each SSID sequence is handed to
		/// ListOps.SetEntries together with the list this() created, so the property itself is
		/// never reassigned here.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch(AcmReturnCode returnCode, byte ble1Id, IEnumerable<byte> ble1Ssid, byte ble2Id, IEnumerable<byte> ble2Ssid, byte ble3Id, IEnumerable<byte> ble3Ssid, byte ble4Id, IEnumerable<byte> ble4Ssid)
			:this()
		{
			this.ReturnCode = returnCode;
			this.Ble1Id = ble1Id;
			ListOps.SetEntries<byte>(this.Ble1Ssid, ble1Ssid);
			this.Ble2Id = ble2Id;
			ListOps.SetEntries<byte>(this.Ble2Ssid, ble2Ssid);
			this.Ble3Id = ble3Id;
			ListOps.SetEntries<byte>(this.Ble3Ssid, ble3Ssid);
			this.Ble4Id = ble4Id;
			ListOps.SetEntries<byte>(this.Ble4Ssid, ble4Ssid);
		}
		#endregion
		#region Properties
		private AcmReturnCode returnCode;
		/// <summary>
		/// The setter returns early on an equal value, so PropertyChanged fires only when the code
		/// actually changes. Every ID property below follows the same pattern.
		/// </summary>
		public AcmReturnCode ReturnCode
		{
			get { return returnCode; }
			set
			{
				if (value == this.ReturnCode) { return; }
				returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		private byte ble1Id;
		public byte Ble1Id
		{
			get { return ble1Id; }
			set
			{
				if (value == this.Ble1Id) { return; }
				ble1Id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble1Id"));
			}
		}

		private IList<byte> ble1Ssid;
		/// <summary>
		/// The early return compares references, not contents. Assigning the same list object does
		/// nothing, while a different list holding identical bytes still replaces the field and
		/// raises PropertyChanged.
		/// </summary>
		public IList<byte> Ble1Ssid
		{
			get { return ble1Ssid; }
			set
			{
				if (ReferenceEquals(this.Ble1Ssid, value)) { return; }
				// Null and wrong-length lists are rejected before the field is touched, so a
				// failed assignment leaves the previous list in place. For example, a 31-entry
				// list throws ArgumentException.
				if (value == null) throw new ArgumentNullException();
				if (value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");
				ble1Ssid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble1Ssid"));
			}
		}

		private byte ble2Id;
		public byte Ble2Id
		{
			get { return ble2Id; }
			set
			{
				if (value == this.Ble2Id) { return; }
				ble2Id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble2Id"));
			}
		}

		private IList<byte> ble2Ssid;
		/// <summary>
		/// Same reference check and 32-entry rule as Ble1Ssid.
		/// </summary>
		public IList<byte> Ble2Ssid
		{
			get { return ble2Ssid; }
			set
			{
				if (ReferenceEquals(this.Ble2Ssid, value)) { return; }
				if (value == null) throw new ArgumentNullException();
				if (value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");
				ble2Ssid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble2Ssid"));
			}
		}

		private byte ble3Id;
		public byte Ble3Id
		{
			get { return ble3Id; }
			set
			{
				if (value == this.Ble3Id) { return; }
				ble3Id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble3Id"));
			}
		}

		private IList<byte> ble3Ssid;
		/// <summary>
		/// Same reference check and 32-entry rule as Ble1Ssid.
		/// </summary>
		public IList<byte> Ble3Ssid
		{
			get { return ble3Ssid; }
			set
			{
				if (ReferenceEquals(this.Ble3Ssid, value)) { return; }
				if (value == null) throw new ArgumentNullException();
				if (value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");
				ble3Ssid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble3Ssid"));
			}
		}

		private byte ble4Id;
		public byte Ble4Id
		{
			get { return ble4Id; }
			set
			{
				if (value == this.Ble4Id) { return; }
				ble4Id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble4Id"));
			}
		}

		private IList<byte> ble4Ssid;
		/// <summary>
		/// Same reference check and 32-entry rule as Ble1Ssid.
		/// </summary>
		public IList<byte> Ble4Ssid
		{
			get { return ble4Ssid; }
			set
			{
				if (ReferenceEquals(this.Ble4Ssid, value)) { return; }
				if (value == null) throw new ArgumentNullException();
				if (value.Count != 32) throw new ArgumentException("List count must be fixed size of 32");
				ble4Ssid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ble4Ssid"));
			}
		}

		/// <summary>
		/// Pins the classifier. The getter returns the base value set in the constructor. The
		/// setter throws MetaStructureFrameworkOperationException for any other leaf and silently
		/// ignores the matching one without storing it.
		/// </summary>
		public override BluetoothLowEnergyManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set
			{
				if (value != BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleBroadcastNameSearch");
			}
		}
		#endregion

		#region Equals/Clone
		/// <summary>
		/// Returns false for null, then compares base state and each field in turn. SSIDs use
		/// SequenceEqual, so two distinct lists with the same 32 bytes in the same order count as
		/// equal.
		/// </summary>
		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch other)
		{
			if (other == null) return false;
			
			return base.Equals(other)
				&& this.ReturnCode.Equals(other.ReturnCode)
				&& this.Ble1Id.Equals(other.Ble1Id)
				&& this.Ble1Ssid.SequenceEqual(other.Ble1Ssid)
				&& this.Ble2Id.Equals(other.Ble2Id)
				&& this.Ble2Ssid.SequenceEqual(other.Ble2Ssid)
				&& this.Ble3Id.Equals(other.Ble3Id)
				&& this.Ble3Ssid.SequenceEqual(other.Ble3Ssid)
				&& this.Ble4Id.Equals(other.Ble4Id)
				&& this.Ble4Ssid.SequenceEqual(other.Ble4Ssid);
		}

		/// <summary>
		/// Routes a base-typed comparison to the typed overload only when other is this type or
		/// derives from it. Null or any other leaf attribute yields false.
		/// </summary>
		public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
		{
			if ((other != null)
				&& (typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch)).IsAssignableFrom(other.GetType()))
				return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch)other);
			return false;
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			// Base bytes come first, then these fields in exactly the order UnpackClassifiedFields
			// reads them, and reordering either side shifts every later field. With 32-entry lists
			// this writes 1 + 4 * (1 + 32) = 133 bytes after the base.
			base.Pack(writer);
			////BEGIN MANUAL Pack

			////END MANUAL Pack
			
			////BEGIN PRE_WRITE_RETURN_CODE

			////END PRE_WRITE_RETURN_CODE
			writer.Write((byte)ReturnCode);
			////BEGIN POST_WRITE_RETURN_CODE

			////END POST_WRITE_RETURN_CODE
			
			////BEGIN PRE_WRITE_BLE1_ID

			////END PRE_WRITE_BLE1_ID
			writer.Write((byte)Ble1Id);
			////BEGIN POST_WRITE_BLE1_ID

			////END POST_WRITE_BLE1_ID
			
			for (int i = 0; i < this.Ble1Ssid.Count; i++)
			{
				////BEGIN PRE_WRITE_BLE1_SSID

				////END PRE_WRITE_BLE1_SSID
				writer.Write((byte)Ble1Ssid[i]);
				////BEGIN POST_WRITE_BLE1_SSID

				////END POST_WRITE_BLE1_SSID
			}
			
			////BEGIN PRE_WRITE_BLE2_ID

			////END PRE_WRITE_BLE2_ID
			writer.Write((byte)Ble2Id);
			////BEGIN POST_WRITE_BLE2_ID

			////END POST_WRITE_BLE2_ID
			
			for (int i = 0; i < this.Ble2Ssid.Count; i++)
			{
				////BEGIN PRE_WRITE_BLE2_SSID

				////END PRE_WRITE_BLE2_SSID
				writer.Write((byte)Ble2Ssid[i]);
				////BEGIN POST_WRITE_BLE2_SSID

				////END POST_WRITE_BLE2_SSID
			}
			
			////BEGIN PRE_WRITE_BLE3_ID

			////END PRE_WRITE_BLE3_ID
			writer.Write((byte)Ble3Id);
			////BEGIN POST_WRITE_BLE3_ID

			////END POST_WRITE_BLE3_ID
			
			for (int i = 0; i < this.Ble3Ssid.Count; i++)
			{
				////BEGIN PRE_WRITE_BLE3_SSID

				////END PRE_WRITE_BLE3_SSID
				writer.Write((byte)Ble3Ssid[i]);
				////BEGIN POST_WRITE_BLE3_SSID

				////END POST_WRITE_BLE3_SSID
			}
			
			////BEGIN PRE_WRITE_BLE4_ID

			////END PRE_WRITE_BLE4_ID
			writer.Write((byte)Ble4Id);
			////BEGIN POST_WRITE_BLE4_ID

			////END POST_WRITE_BLE4_ID
			
			for (int i = 0; i < this.Ble4Ssid.Count; i++)
			{
				////BEGIN PRE_WRITE_BLE4_SSID

				////END PRE_WRITE_BLE4_SSID
				writer.Write((byte)Ble4Ssid[i]);
				////BEGIN POST_WRITE_BLE4_SSID

				////END POST_WRITE_BLE4_SSID
			}
			////BEGIN MANUAL Pack_Post

			////END MANUAL Pack_Post
		}

		/// <summary>
		/// The new instance's constructor sets the classifier. Each field is then copied through
		/// its setter, and each SSID list passes through ListOps.Clone first, so the setter's
		/// 32-entry check applies to whatever Clone returns.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch CloneSpecific()
		{
			BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch instance = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch();
			instance.ReturnCode = this.ReturnCode;
			instance.Ble1Id = this.Ble1Id;
			instance.Ble1Ssid = ListOps.Clone(this.Ble1Ssid);
			instance.Ble2Id = this.Ble2Id;
			instance.Ble2Ssid = ListOps.Clone(this.Ble2Ssid);
			instance.Ble3Id = this.Ble3Id;
			instance.Ble3Ssid = ListOps.Clone(this.Ble3Ssid);
			instance.Ble4Id = this.Ble4Id;
			instance.Ble4Ssid = ListOps.Clone(this.Ble4Ssid);
			return instance;
		}
		#endregion
		#region Fields
		////BEGIN MANUAL Fields

		////END MANUAL Fields
		#endregion
		#region Overrides

		protected override int GetSpecificByteLength()
		{
			// Size of the fields this class writes after base.Pack: 1 return-code byte plus four
			// slots of 1 ID byte and 32 SSID bytes, giving 1 + 4 * 33 = 133.
			return 133;
		}
		
		#region Explicit implementation for IHasByteLength

		/// <summary>
		/// Forwards to GetByteLength, so a caller holding only an IHasByteLength gets the same
		/// total as one holding the class.
		/// </summary>
		int Utilities.IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}
		#endregion		
		/// <summary>
		/// Appends the base output first, then one entry per field in wire order, each in normal
		/// display mode.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble1 Id", this.Ble1Id, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble1 Ssid", this.Ble1Ssid, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble2 Id", this.Ble2Id, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble2 Ssid", this.Ble2Ssid, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble3 Id", this.Ble3Id, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble3 Ssid", this.Ble3Ssid, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble4 Id", this.Ble4Id, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Ble4 Ssid", this.Ble4Ssid, builder, indent, FieldDisplayMode.Normal);
		}

		/// <summary>
		/// Reads the fields in Pack order. Each field has its own try block whose catch hands the
		/// error, the field name and the underlying stream to unpacker.HandleException instead of
		/// letting it leave this method directly.
		/// </summary>
		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker();
			// Casting the read byte to AcmReturnCode does not check that it names a defined
			// member, so any byte value is accepted here.
			try
			{
				////BEGIN PRE_READ_RETURN_CODE
 
				////END PRE_READ_RETURN_CODE
				ReturnCode = (AcmReturnCode)(reader.ReadByte());
				////BEGIN POST_READ_RETURN_CODE

				////END POST_READ_RETURN_CODE

				////BEGIN SPECIFIC_VALIDATION_RETURN_CODE

				////END SPECIFIC_VALIDATION_RETURN_CODE
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
			}
			
			// IDs are assigned through their properties, so PropertyChanged fires whenever an
			// unpacked value differs from the current one.
			try
			{
				////BEGIN PRE_READ_BLE1_ID
 
				////END PRE_READ_BLE1_ID
				Ble1Id = (byte)(reader.ReadByte());
				////BEGIN POST_READ_BLE1_ID

				////END POST_READ_BLE1_ID

				////BEGIN SPECIFIC_VALIDATION_BLE1_ID

				////END SPECIFIC_VALIDATION_BLE1_ID
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "Ble1Id", reader.BaseStream);
			}
			
			try
			{
				// Fills the existing list in place by index, reading as many bytes as the list
				// currently holds. The Ble1Ssid setter is not called, so no PropertyChanged is
				// raised for SSID contents.
				for (int i = 0; i < Ble1Ssid.Count; i++)
				{
					////BEGIN PRE_READ_BLE1_SSID
 
					////END PRE_READ_BLE1_SSID
					Ble1Ssid[i] = (byte)(reader.ReadByte());
					////BEGIN POST_READ_BLE1_SSID

					////END POST_READ_BLE1_SSID
				}

				////BEGIN SPECIFIC_VALIDATION_BLE1_SSID

				////END SPECIFIC_VALIDATION_BLE1_SSID
			}
			catch (System.Exception exception)
			{
				// If a read fails partway through the loop, entries already read keep their new
				// values and the later ones keep their old values.
				unpacker.HandleException(exception, "Ble1Ssid", reader.BaseStream);
			}
			
			try
			{
				////BEGIN PRE_READ_BLE2_ID
 
				////END PRE_READ_BLE2_ID
				Ble2Id = (byte)(reader.ReadByte());
				////BEGIN POST_READ_BLE2_ID

				////END POST_READ_BLE2_ID

				////BEGIN SPECIFIC_VALIDATION_BLE2_ID

				////END SPECIFIC_VALIDATION_BLE2_ID
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "Ble2Id", reader.BaseStream);
			}
			
			try
			{
				// Same in-place, index-by-index fill as Ble1Ssid, applied to Ble2Ssid.
				for (int i = 0; i < Ble2Ssid.Count; i++)
				{
					////BEGIN PRE_READ_BLE2_SSID
 
					////END PRE_READ_BLE2_SSID
					Ble2Ssid[i] = (byte)(reader.ReadByte());
					////BEGIN POST_READ_BLE2_SSID

					////END POST_READ_BLE2_SSID
				}

				////BEGIN SPECIFIC_VALIDATION_BLE2_SSID

				////END SPECIFIC_VALIDATION_BLE2_SSID
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "Ble2Ssid", reader.BaseStream);
			}
			
			try
			{
				////BEGIN PRE_READ_BLE3_ID
 
				////END PRE_READ_BLE3_ID
				Ble3Id = (byte)(reader.ReadByte());
				////BEGIN POST_READ_BLE3_ID

				////END POST_READ_BLE3_ID

				////BEGIN SPECIFIC_VALIDATION_BLE3_ID

				////END SPECIFIC_VALIDATION_BLE3_ID
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "Ble3Id", reader.BaseStream);
			}
			
			try
			{
				// Same in-place fill for Ble3Ssid.
				for (int i = 0; i < Ble3Ssid.Count; i++)
				{
					////BEGIN PRE_READ_BLE3_SSID
 
					////END PRE_READ_BLE3_SSID
					Ble3Ssid[i] = (byte)(reader.ReadByte());
					////BEGIN POST_READ_BLE3_SSID

					////END POST_READ_BLE3_SSID
				}

				////BEGIN SPECIFIC_VALIDATION_BLE3_SSID

				////END SPECIFIC_VALIDATION_BLE3_SSID
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "Ble3Ssid", reader.BaseStream);
			}
			
			try
			{
				////BEGIN PRE_READ_BLE4_ID
 
				////END PRE_READ_BLE4_ID
				Ble4Id = (byte)(reader.ReadByte());
				////BEGIN POST_READ_BLE4_ID

				////END POST_READ_BLE4_ID

				////BEGIN SPECIFIC_VALIDATION_BLE4_ID

				////END SPECIFIC_VALIDATION_BLE4_ID
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "Ble4Id", reader.BaseStream);
			}
			
			try
			{
				// Same in-place fill for Ble4Ssid, the last field of the layout.
				for (int i = 0; i < Ble4Ssid.Count; i++)
				{
					////BEGIN PRE_READ_BLE4_SSID
 
					////END PRE_READ_BLE4_SSID
					Ble4Ssid[i] = (byte)(reader.ReadByte());
					////BEGIN POST_READ_BLE4_SSID

					////END POST_READ_BLE4_SSID
				}

				////BEGIN SPECIFIC_VALIDATION_BLE4_SSID

				////END SPECIFIC_VALIDATION_BLE4_SSID
			}
			catch (System.Exception exception)
			{
				unpacker.HandleException(exception, "Ble4Ssid", reader.BaseStream);
			}
			// Returns the result held by the unpacker that every catch above reported to.
			return unpacker.Result;
		}
		/// <summary>
		/// The object-typed override delegates to CloneSpecific, so both routes produce the same
		/// copy.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion
		#region Other Message Functions
		////BEGIN MANUAL Other

		////END MANUAL Other
		#endregion
	}

	
	internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
	{
		/// <summary>
		/// Supplies the structure name, a spaced display name, an empty description and a null
		/// final argument to StructureDescriptor.
		/// </summary>
		public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch", "Bluetooth Low Energy Management Response Leaf Attribute Get BLE Broadcast Name Search", "", null) { }
			
		/// <summary>
		/// Builds a new array of new descriptors on every call, listed in the same order Pack
		/// writes the fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_ReturnCodeFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble1IdFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble1SsidFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble2IdFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble2SsidFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble3IdFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble3SsidFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble4IdFieldDescriptor(),
				new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble4SsidFieldDescriptor(),
			};
		}
	}
	
	/// <summary>
	/// Reads and writes the enum through ReturnCode, so the equal-value check in that setter
	/// applies to descriptor writes.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "") { }
		
		public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
		{
			return parent.ReturnCode;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
	
	/// <summary>
	/// Byte pass-through for Ble1Id. Writes made through SetValue raise PropertyChanged only on a
	/// change.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble1IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble1IdFieldDescriptor()
			: base("Ble1Id", "Ble1 Id", "") { }
		
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
		{
			return parent.Ble1Id;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, byte value)
		{
			parent.Ble1Id = value;
		}
	}
	
	/// <summary>
	/// Writes go through the Ble1Ssid setter, so a null list, or one whose count is not 32, throws
	/// instead of being stored.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble1SsidFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble1SsidFieldDescriptor()
			: base("Ble1Ssid", "Ble1 Ssid", "") { }
		
		public override IListFieldInfo GetListInfo()
		{
			// Reports 32 for both bounds, the same pair the constructor gives BoundedList and the
			// count the setter insists on.
			return new ListFieldInfo<byte>(32, 32, null, null);
		}
		
		public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
		{
			return parent.Ble1Ssid;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, IList<byte> value)
		{
			parent.Ble1Ssid = value;
		}
	}
	
	/// <summary>
	/// Byte pass-through for Ble2Id, with the same change-only notification as Ble1Id.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble2IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble2IdFieldDescriptor()
			: base("Ble2Id", "Ble2 Id", "") { }
		
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
		{
			return parent.Ble2Id;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, byte value)
		{
			parent.Ble2Id = value;
		}
	}
	
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble2SsidFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch_Ble2SsidFieldDescriptor()
			: base("Ble2Ssid", "Ble2 Ssid", "") { }
		
		public override IListFieldInfo GetListInfo()
		{
			// Same fixed 32, 32 bounds as Ble1Ssid, matching the Ble2Ssid setter's required count.
			return new ListFieldInfo<byte>(32, 32, null, null);
		}
		
		public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent)
		{
			return parent.Ble2Ssid;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch parent, IList<byte> value)
		{
			// Subject to the Ble2Ssid setter's null and 32-entry checks, so a rejected list leaves
			// the parent unchanged.
			parent.Ble2Ssid = value;
		}
	}
	//// END GENERATED CODE
	////BEGIN MANUAL File_Footer

	////END MANUAL File_Footer
}
