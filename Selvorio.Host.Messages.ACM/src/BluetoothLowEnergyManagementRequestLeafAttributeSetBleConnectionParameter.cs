/*
 * Models a request attribute for the SetBleConnectionParameter leaf that carries four unsigned
 * 16-bit values, together with the descriptors that expose those values to the MetaStructure
 * framework. The structure descriptor lists four field descriptors. Each field descriptor reports
 * fixed bounds and reads or writes through the matching public property. Pack writes the base
 * attribute and then MinInterval, MaxInterval, Latency and SupervisionTimeout, and
 * UnpackClassifiedFields reads the same four back in the same order, so the two methods and the
 * 8-byte specific length must change together. Property setters raise PropertyChanged only when a
 * value actually changes, and the Leaf classifier is fixed when the object is built.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
 namespace Selvorio.Host.Messages.ACM
{
	using System;
	
	/// <summary>
	/// Names the structure and returns one field descriptor per parameter, listed in the same order
	/// as the wire layout.
	/// </summary>
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter> {
		public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter", "Bluetooth Low Energy Management Request Leaf Attribute Set BLE Connection Parameter", "", null) {
		}

		public override global::System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields() {
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_MinIntervalFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_MaxIntervalFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_LatencyFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_SupervisionTimeoutFieldDescriptor(),
			};
		}

	}

	/// <summary>
	/// Reports bounds of 6 to 3200 for MinInterval. SetValue assigns through the property, and that
	/// property accepts any ushort, so these bounds are metadata only.
	/// </summary>
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_MinIntervalFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter> {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_MinIntervalFieldDescriptor() : base("MinInterval", "Min Interval", "") {
		}

		public override bool HasMinimumValue {
			get {
				return true;
			}
		}

		public override ushort MinimumValue {
			get {
				return 6;
			}
		}

		public override bool HasMaximumValue {
			get {
				return true;
			}
		}

		public override ushort MaximumValue {
			get {
				return 3200;
			}
		}

		public override ushort GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent) {
			return parent.MinInterval;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent, ushort value) {
			parent.MinInterval = value;
		}

	}

	/// <summary>
	/// Uses the same 6 to 3200 bounds as MinInterval.
	/// </summary>
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_MaxIntervalFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter> {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_MaxIntervalFieldDescriptor() : base("MaxInterval", "Max Interval", "") {
		}

		public override bool HasMinimumValue {
			get {
				return true;
			}
		}

		public override ushort MinimumValue {
			get {
				return 6;
			}
		}

		public override bool HasMaximumValue {
			get {
				return true;
			}
		}

		public override ushort MaximumValue {
			get {
				return 3200;
			}
		}

		public override ushort GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent) {
			return parent.MaxInterval;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent, ushort value) {
			parent.MaxInterval = value;
		}

	}

	/// <summary>
	/// Bounds are 0 to 499, so the constructor default of 0 is the lowest allowed value.
	/// </summary>
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_LatencyFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter> {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_LatencyFieldDescriptor() : base("Latency", "Latency", "") {
		}

		public override bool HasMinimumValue {
			get {
				return true;
			}
		}

		public override ushort MinimumValue {
			get {
				return 0;
			}
		}

		public override bool HasMaximumValue {
			get {
				return true;
			}
		}

		public override ushort MaximumValue {
			get {
				return 499;
			}
		}

		public override ushort GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent) {
			return parent.Latency;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent, ushort value) {
			parent.Latency = value;
		}

	}

	/// <summary>
	/// Bounds are 10 to 3200.
	/// </summary>
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_SupervisionTimeoutFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter> {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter_SupervisionTimeoutFieldDescriptor() : base("SupervisionTimeout", "Supervision Timeout", "") {
		}

		public override bool HasMinimumValue {
			get {
				return true;
			}
		}

		public override ushort MinimumValue {
			get {
				return 10;
			}
		}

		public override bool HasMaximumValue {
			get {
				return true;
			}
		}

		public override ushort MaximumValue {
			get {
				return 3200;
			}
		}

		public override ushort GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent) {
			return parent.SupervisionTimeout;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter parent, ushort value) {
			parent.SupervisionTimeout = value;
		}

	}

	/// <summary>
	/// A leaf attribute whose classifier is always SetBleConnectionParameter. It adds four ushort
	/// parameters to whatever the base attribute packs, compares and prints.
	/// </summary>
	public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter : global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttribute, global::System.IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter>, global::Utilities.IHasByteLength {
		/// <summary>
		/// Writes the backing fields directly, so construction raises no PropertyChanged. It then
		/// sets the classifier through base.Leaf, which calls the base setter non-virtually and so
		/// bypasses the throwing override below.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter() {
			this.minInterval = 0;
			this.maxInterval = 0;
			this.latency = 0;
			this.supervisionTimeout = 0;
			base.Leaf = global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter;
		}

		/// <summary>
		/// this() runs first, so the classifier is set before any property. The properties then
		/// start at 0, which means only nonzero arguments raise PropertyChanged: new(24, 40, 0,
		/// 400) raises it for MinInterval, MaxInterval and SupervisionTimeout, but not for Latency.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter(ushort minInterval, ushort maxInterval, ushort latency, ushort supervisionTimeout) : this() {
			this.MinInterval = minInterval;
			this.MaxInterval = maxInterval;
			this.Latency = latency;
			this.SupervisionTimeout = supervisionTimeout;
		}

		private ushort minInterval;

		public ushort MinInterval {
			get {
				return this.minInterval;
			}
			set {
				// Equal values return early, so assigning the current value raises no event.
				if (value == this.MinInterval) return;

				this.minInterval = value;
				OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("MinInterval"));
			}
		}

		private ushort maxInterval;

		public ushort MaxInterval {
			get {
				return this.maxInterval;
			}
			set {
				if (value == this.MaxInterval) return;

				this.maxInterval = value;
				OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("MaxInterval"));
			}
		}

		private ushort latency;

		public ushort Latency {
			get {
				return this.latency;
			}
			set {
				if (value == this.Latency) return;

				this.latency = value;
				OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Latency"));
			}
		}

		private ushort supervisionTimeout;

		public ushort SupervisionTimeout {
			get {
				return this.supervisionTimeout;
			}
			set {
				if (value == this.SupervisionTimeout) return;

				this.supervisionTimeout = value;
				OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SupervisionTimeout"));
			}
		}

		/// <summary>
		/// Pins the classifier: reads pass through to the base, and writes can only restate the
		/// fixed leaf.
		/// </summary>
		public override global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf Leaf {
			get {
				return base.Leaf;
			}
			set {
				// Assigning SetBleConnectionParameter is accepted but has no effect, because this
				// setter never writes base.Leaf.
				if (value != global::Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter) throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleConnectionParameter");
			}
		}

		public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter other)
		{
			if ((object)other == null) return false;
			// base.Equals runs first, so whatever the base compares must match before the four
			// parameters are checked.
			return base.Equals(other) && this.MinInterval.Equals(other.MinInterval) && this.MaxInterval.Equals(other.MaxInterval) && this.Latency.Equals(other.Latency) && this.SupervisionTimeout.Equals(other.SupervisionTimeout);
		}

		public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
		{
			// IsAssignableFrom also accepts subclasses of this type. Null, or any other kind of
			// leaf attribute, compares unequal.
			if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter).IsAssignableFrom(other.GetType())) {
				return Equals((BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter)other);
			} else {
				return false;
			}
		}

		public override void Pack(global::Utilities.IEndianBinaryWriter writer)
		{
			// The base part is written before the four parameters. Byte order for each ushort is
			// decided by the writer.
			base.Pack(writer);

			writer.Write(this.MinInterval);
			writer.Write(this.MaxInterval);
			writer.Write(this.Latency);
			writer.Write(this.SupervisionTimeout);
		}

		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter CloneSpecific()
		{
			// Starts from the default constructor so the classifier is already set, then copies
			// each parameter through its property.
			BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter clone = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter();
			
			clone.MinInterval = this.MinInterval; 
			clone.MaxInterval = this.MaxInterval; 
			clone.Latency = this.Latency; 
			clone.SupervisionTimeout = this.SupervisionTimeout; 
			
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// Four ushort fields at 2 bytes each give 8 bytes, matching the four writes in Pack.
			return 8;
		}


		/// <summary>
		/// Explicit interface member that forwards to GetByteLength.
		/// </summary>
		int global::Utilities.IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}

		public override void WriteDescription(global::System.Text.StringBuilder builder, string indent)
		{
			// The base lines are printed first, then each parameter under its display name.
			base.WriteDescription(builder, indent);

			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Min Interval", this.MinInterval, builder, indent);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Max Interval", this.MaxInterval, builder, indent);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Latency", this.Latency, builder, indent);
			global::Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Supervision Timeout", this.SupervisionTimeout, builder, indent);
		}

		protected override global::Utilities.ValidatedUnpackResult UnpackClassifiedFields(global::Utilities.IEndianBinaryReader reader)
		{
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();

			// Each read has its own try block. A failure is passed to the unpacker with the field
			// name and the stream, and the reads that follow still run.
			try{
				this.MinInterval = reader.ReadUInt16();
			}
			catch(Exception e) 
			{
				unpacker.HandleException(e, "MinInterval", reader.BaseStream);
			}

			try{
				this.MaxInterval = reader.ReadUInt16();
			}
			catch(Exception e) 
			{
				unpacker.HandleException(e, "MaxInterval", reader.BaseStream);
			}

			try{
				this.Latency = reader.ReadUInt16();
			}
			catch(Exception e) 
			{
				unpacker.HandleException(e, "Latency", reader.BaseStream);
			}

			try{
				this.SupervisionTimeout = reader.ReadUInt16();
			}
			catch(Exception e) 
			{
				unpacker.HandleException(e, "SupervisionTimeout", reader.BaseStream);
			}

			// The result comes from the unpacker, which has seen every failure passed to it above.
			return unpacker.Result;
		}


		/// <summary>
		/// Returns the same copy as CloneSpecific, typed as object.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
#pragma warning restore 109, 114, 219, 429, 168, 162
