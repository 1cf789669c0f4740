/*
 * Represents the get-broadcast-device variant of a system management response leaf attribute as a
 * mutable object. Its body is a fixed 50 bytes: a length byte, a 16-byte SN array, a second length
 * byte and a 32-byte device name array. The constructor fixes the Leaf classifier through the base
 * property, and the overriding Leaf setter refuses any other value after that. Pack,
 * UnpackClassifiedFields and GetSpecificByteLength all follow the same field order. The descriptor
 * classes expose the same four fields by name, in that order.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Utilities;
using System.Text;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// class to allow mutation of SystemManagementResponseLeafAttributeGetBroadcastDevice
	/// </summary>
	/// <remarks>
	/// SN is a fixed size (16) array
	/// Device Name is a fixed size (32) array
	/// </remarks>
	public class SystemManagementResponseLeafAttributeGetBroadcastDevice : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetBroadcastDevice>, IHasByteLength
	{
		private byte snLength;
		/// <summary>
		/// A plain byte, copied as-is on pack and unpack. Nothing in this class checks it against
		/// the SN contents, which are always written and read as all 16 entries.
		/// </summary>
		public byte SnLength {
			get { 
				return snLength; 
			}
			set {
				if (value == this.SnLength) { 
					return;
				}
				snLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SnLength"));
			}
		}
		private IList<byte> sN;
		public IList<byte> SN {
			get { 
				return sN; 
			}
			set {
				// This is a reference comparison on the list. Assigning the current list again
				// returns before the null and count checks and raises no change event.
				if (value == this.SN) { 
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				// Only a list of exactly 16 entries is accepted, which keeps SN at a fixed 16
				// bytes in Pack and UnpackClassifiedFields. The list is kept by reference.
				if (value.Count!=16) { 
					throw new ArgumentException( "List count must be fixed size of 16" );
				}
				sN = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SN"));
			}
		}
		private byte deviceNameLength;
		/// <summary>
		/// Like SnLength, this is stored separately from DeviceName, which always packs all 32
		/// entries.
		/// </summary>
		public byte DeviceNameLength {
			get { 
				return deviceNameLength; 
			}
			set {
				if (value == this.DeviceNameLength) { 
					return;
				}
				deviceNameLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeviceNameLength"));
			}
		}
		private IList<byte> deviceName;
		public IList<byte> DeviceName {
			get { 
				return deviceName; 
			}
			set {
				if (value == this.DeviceName) { 
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				// The 32-entry rule matches the BoundedList created in the constructor and the 32
				// bytes counted by GetSpecificByteLength.
				if (value.Count!=32) { 
					throw new ArgumentException( "List count must be fixed size of 32" );
				}
				deviceName = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeviceName"));
			}
		}

		/// <summary>
		/// The classifier is fixed. The getter returns the base value set in the constructor, and
		/// the setter throws for any other leaf. Setting GetBroadcastDevice itself does nothing,
		/// because the setter never writes through to the base.
		/// </summary>
		public override SystemManagementLeaf Leaf {
			get {
				return base.Leaf;
			}
			set {
				if (value!=SystemManagementLeaf.GetBroadcastDevice) {
					throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBroadcastDevice");
				}
			}
		}
		/// <summary>
		/// Builds a zeroed instance with both lists already at their fixed sizes, so the index
		/// writes in UnpackClassifiedFields have slots to fill.
		/// </summary>
		public SystemManagementResponseLeafAttributeGetBroadcastDevice ()
		{
			snLength = (byte) 0;
			sN = new BoundedList<byte>(typeof(byte), 16, 16);
			deviceNameLength = (byte) 0;
			deviceName = new BoundedList<byte>(typeof(byte), 32, 32);
			// Written through base.Leaf because the overriding setter never stores a value.
			base.Leaf = SystemManagementLeaf.GetBroadcastDevice;
		}
		/// <summary>
		/// Runs the default constructor first, so SN and DeviceName already exist at their fixed
		/// sizes. The given sequences are then passed into those lists through ListOps.SetEntries
		/// instead of replacing them.
		/// </summary>
		public SystemManagementResponseLeafAttributeGetBroadcastDevice (byte snLength, IEnumerable<byte> sN, byte deviceNameLength, IEnumerable<byte> deviceName) : this()
		{
			this.SnLength = snLength;
			Utilities.ListOps.SetEntries(this.SN, sN);
			this.DeviceNameLength = deviceNameLength;
			Utilities.ListOps.SetEntries(this.DeviceName, deviceName);
		}

		/// <summary>
		/// Compares the base part, then each field in wire order. The arrays are compared entry by
		/// entry with SequenceEqual, so two instances holding separate but equal lists are equal.
		/// </summary>
		public virtual bool Equals(SystemManagementResponseLeafAttributeGetBroadcastDevice other) {
			if (other == null) { return false; }
			return base.Equals(other) && this.SnLength.Equals(other.SnLength) && this.SN.SequenceEqual(other.SN) && this.DeviceNameLength.Equals(other.DeviceNameLength) && this.DeviceName.SequenceEqual(other.DeviceName);
		}
		public override bool Equals(SystemManagementResponseLeafAttribute other) {
			// IsAssignableFrom lets an instance of this type, or of a subclass, reach the typed
			// Equals. Null or any other attribute variant gives false.
			if ((other != null) && typeof(SystemManagementResponseLeafAttributeGetBroadcastDevice).IsAssignableFrom(other.GetType())) {
				return Equals((SystemManagementResponseLeafAttributeGetBroadcastDevice) other);
			} else {
				return false;
			}
		}
		/// <summary>
		/// Writes the base part first, then the fields in the order UnpackClassifiedFields reads
		/// them. Both arrays are written in full, so the body is 1 + 16 + 1 + 32 bytes whatever the
		/// length bytes hold.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer) {
			base.Pack(writer);
			writer.Write(this.SnLength);
			for (int Isn=0;Isn<this.SN.Count;Isn++) {
				writer.Write(this.SN[Isn]);
			}
			writer.Write(this.DeviceNameLength);
			for (int IDeviceName=0;IDeviceName<this.DeviceName.Count;IDeviceName++) {
				writer.Write(this.DeviceName[IDeviceName]);
			}
		}
		/// <summary>
		/// Starts from a new default instance and overwrites each field. The lists come from
		/// ListOps.Clone and must still hold 16 and 32 entries, or the setters throw.
		/// </summary>
		public SystemManagementResponseLeafAttributeGetBroadcastDevice CloneSpecific() {
			var result = new SystemManagementResponseLeafAttributeGetBroadcastDevice();
			result.SnLength = this.SnLength;
			result.SN = Utilities.ListOps.Clone(this.SN);
			result.DeviceNameLength = this.DeviceNameLength;
			result.DeviceName = Utilities.ListOps.Clone(this.DeviceName);
			return result;
		}
		protected override int GetSpecificByteLength() {
			// 50 is the body traced through Pack: 1 (SnLength) + 16 (SN) + 1 (DeviceNameLength) +
			// 32 (DeviceName).
			return 50;
		}
		int IHasByteLength.IGetByteLength() {
			return this.GetByteLength();
		}
		public override void WriteDescription(StringBuilder builder, string indent) {
			base.WriteDescription(builder, indent);
			PrintField("SN Length", SnLength, builder, indent, FieldDisplayMode.None);
			PrintField("SN ", SN, builder, indent, FieldDisplayMode.None);
			PrintField("Device Name Length", DeviceNameLength, builder, indent, FieldDisplayMode.None);
			PrintField("Device Name", DeviceName, builder, indent, FieldDisplayMode.None);
		}
		/// <summary>
		/// Reads the fields in Pack's order, each in its own try block, so a failure is handed to
		/// the Unpacker with the field name and stream. The next field is read only if
		/// HandleException returns rather than throws.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) { 
			var unpacker = new Unpacker();
			try {
				this.SnLength = reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "SnLength", reader.BaseStream);
			}
			try {
				// Fills the existing 16-entry list in place. If the stream fails partway, entries
				// before the failure hold new bytes and the rest keep their previous values.
				for (int Isn=0;Isn<this.SN.Count;Isn++) {
					this.SN[Isn] = reader.ReadByte();
				}
			} catch (Exception e) {
				unpacker.HandleException(e, "SN", reader.BaseStream);
			}
			try {
				this.DeviceNameLength = reader.ReadByte();
			} catch (Exception e) {
				unpacker.HandleException(e, "DeviceNameLength", reader.BaseStream);
			}
			try {
				for (int IDeviceName=0;IDeviceName<this.DeviceName.Count;IDeviceName++) {
					this.DeviceName[IDeviceName] = reader.ReadByte();
				}
			} catch (Exception e) {
				unpacker.HandleException(e, "DeviceName", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override object Clone() {
			return this.CloneSpecific();
		}
	}
	/// <summary>
	/// Exposes SnLength to the descriptor framework by name, with SN Length as its display label.
	/// </summary>
	class SystemManagementResponseLeafAttributeGetBroadcastDevice_SnLengthFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetBroadcastDevice> {

		public SystemManagementResponseLeafAttributeGetBroadcastDevice_SnLengthFieldDescriptor() : base("SnLength", "SN Length", "") {
		}

		public override byte GetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent) {
			return parent.SnLength;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent, byte value) {
			parent.SnLength = value;
		}
	}

	class SystemManagementResponseLeafAttributeGetBroadcastDevice_SNFieldDescriptor : FieldDescriptor<IList<byte>, SystemManagementResponseLeafAttributeGetBroadcastDevice> {

		public SystemManagementResponseLeafAttributeGetBroadcastDevice_SNFieldDescriptor() : base("SN", "SN ", "") {
		}
		/// <summary>
		/// Reports bounds of 16 and 16, the same values used for the BoundedList in the
		/// constructor.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<byte>(16,16);
		}

		public override IList<byte> GetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent) {
			return parent.SN;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent, IList<byte> value) {
			parent.SN = value;
		}
	}

	class SystemManagementResponseLeafAttributeGetBroadcastDevice_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetBroadcastDevice> {

		public SystemManagementResponseLeafAttributeGetBroadcastDevice_DeviceNameLengthFieldDescriptor() : base("DeviceNameLength", "Device Name Length", "") {
		}

		public override byte GetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent) {
			return parent.DeviceNameLength;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent, byte value) {
			parent.DeviceNameLength = value;
		}
	}

	class SystemManagementResponseLeafAttributeGetBroadcastDevice_DeviceNameFieldDescriptor : FieldDescriptor<IList<byte>, SystemManagementResponseLeafAttributeGetBroadcastDevice> {

		public SystemManagementResponseLeafAttributeGetBroadcastDevice_DeviceNameFieldDescriptor() : base("DeviceName", "Device Name", "") {
		}
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<byte>(32,32);
		}

		public override IList<byte> GetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent) {
			return parent.DeviceName;
		}
		public override void SetValue(SystemManagementResponseLeafAttributeGetBroadcastDevice parent, IList<byte> value) {
			parent.DeviceName = value;
		}
	}
	class _SystemManagementResponseLeafAttributeGetBroadcastDevice_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetBroadcastDevice> {
		public _SystemManagementResponseLeafAttributeGetBroadcastDevice_Descriptor() 
			: base( "SystemManagementResponseLeafAttributeGetBroadcastDevice", "System Management Response Leaf Attribute Get Broadcast Device", "", null) {
		}
		/// <summary>
		/// Builds new descriptor instances on each call, listed in the same order Pack writes the
		/// fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] { new SystemManagementResponseLeafAttributeGetBroadcastDevice_SnLengthFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetBroadcastDevice_SNFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetBroadcastDevice_DeviceNameLengthFieldDescriptor() ,new SystemManagementResponseLeafAttributeGetBroadcastDevice_DeviceNameFieldDescriptor() };
		}
	}
}
