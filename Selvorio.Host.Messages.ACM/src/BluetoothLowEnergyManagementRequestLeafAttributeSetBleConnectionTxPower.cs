/*
 * Models a request attribute for the SetBleConnectionTxPower leaf that carries one signed byte,
 * ConnTxPower, together with the descriptors that expose it to the MetaStructure framework. It
 * follows the same pattern as the other leaf attributes. The constructor fixes the classifier,
 * Pack writes the base part and then the byte, UnpackClassifiedFields reads the byte back, and
 * GetSpecificByteLength reports that one byte.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
 namespace Selvorio.Host.Messages.ACM
{
	using System;
	
	/// <summary>
	/// Names the structure and lists its single field descriptor.
	/// </summary>
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower> {
		public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower", "Bluetooth Low Energy Management Request Leaf Attribute Set Ble Connection Tx Power", "", null) {
		}

		public override global::System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields() {
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower_ConnTxPowerFieldDescriptor(),
			};
		}

	}

	/// <summary>
	/// Unlike the connection-parameter descriptors, this one does not override the minimum or
	/// maximum properties, so whatever defaults the base descriptor has apply. The value itself
	/// ranges over the whole sbyte range, -128 to 127.
	/// </summary>
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower_ConnTxPowerFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<sbyte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower> {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower_ConnTxPowerFieldDescriptor() : base("ConnTxPower", "Conn Tx Power", "") {
		}

		public override sbyte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower parent) {
			return parent.ConnTxPower;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower parent, sbyte value) {
			parent.ConnTxPower = value;
		}

	}

	public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower : global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttribute, global::System.IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower>, global::Utilities.IHasByteLength {
		/// <summary>
		/// Sets the backing field directly, so no event fires, and sets the classifier through
		/// base.Leaf, which avoids the throwing override.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower() {
			this.connTxPower = 0;
			base.Leaf = global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower;
		}

		/// <summary>
		/// A nonzero argument raises PropertyChanged because it differs from the default 0, while 0
		/// raises nothing.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower(sbyte connTxPower) : this() {
			this.ConnTxPower = connTxPower;
		}

		private sbyte connTxPower;

		public sbyte ConnTxPower {
			get {
				return this.connTxPower;
			}
			set {
				// An unchanged value returns early without raising PropertyChanged.
				if (value == this.ConnTxPower) return;

				this.connTxPower = value;
				OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ConnTxPower"));
			}
		}

		public override global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf Leaf {
			get {
				return base.Leaf;
			}
			set {
				// Any other leaf throws. Restating SetBleConnectionTxPower is accepted but writes
				// nothing.
				if (value != global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower) throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleConnectionTxPower");
			}
		}

		public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower other)
		{
			if ((object)other == null) return false;
			// The base state is compared first, then the power byte.
			return base.Equals(other) && this.ConnTxPower.Equals(other.ConnTxPower);
		}

		public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
		{
			// Subclasses of this type pass the type check. Null or any other leaf attribute yields
			// false.
			if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower).IsAssignableFrom(other.GetType())) {
				return Equals((BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower)other);
			} else {
				return false;
			}
		}

		public override void Pack(global::Utilities.IEndianBinaryWriter writer)
		{
			base.Pack(writer);

			// The value is written as a single signed byte after the base part, so negative values
			// keep their two's-complement form.
			writer.Write(this.ConnTxPower);
		}

		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower CloneSpecific()
		{
			BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower clone = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower();
			
			clone.ConnTxPower = this.ConnTxPower; 
			
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// One sbyte field gives 1 byte, matching the single write in Pack.
			return 1;
		}


		/// <summary>
		/// Forwards to GetByteLength.
		/// </summary>
		int global::Utilities.IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}

		public override void WriteDescription(global::System.Text.StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Conn Tx Power", this.ConnTxPower, builder, indent);
		}

		protected override global::Utilities.ValidatedUnpackResult UnpackClassifiedFields(global::Utilities.IEndianBinaryReader reader)
		{
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();

			// A failed read is passed to the unpacker with the field name and stream rather than
			// thrown from here.
			try{
				this.ConnTxPower = reader.ReadSByte();
			}
			catch(Exception e) 
			{
				unpacker.HandleException(e, "ConnTxPower", reader.BaseStream);
			}

			// The unpacker's result reflects any failure it was given.
			return unpacker.Result;
		}


		/// <summary>
		/// Returns the CloneSpecific copy as object.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
#pragma warning restore 109, 114, 219, 429, 168, 162
