/*
 * Models the SetBtDiscoverability request leaf attribute, which adds one signed byte to the base
 * part. The constructor fixes the classifier and starts the value at 1, and the setter stores any
 * sbyte and raises PropertyChanged when it changes. Pack writes the byte, GetSpecificByteLength
 * counts it and UnpackClassifiedFields reads it back. Equals, CloneSpecific and WriteDescription
 * cover it after the base state.
 */
using System;
using System.ComponentModel;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Text;
using Selvorio.MetaStructure;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementRequestLeafAttributeSetBtDiscoverability
		: BluetoothManagementRequestLeafAttribute,
		  System.IEquatable<BluetoothManagementRequestLeafAttributeSetBtDiscoverability>,
		  IHasByteLength
	{
		/// <summary>
		/// Helper variable for property BtDiscoverability.
		/// </summary>
		private sbyte btDiscoverability;

		/// <summary>
		/// Constructor.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtDiscoverability()
		{
			// The initial value 1 matches the DefaultValue declared by the field descriptor.
			this.btDiscoverability
				= 1;

			base.Leaf = BluetoothManagementLeaf.SetBtDiscoverability;

		}
		/// <summary>
		/// Constructor for values that are always set.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtDiscoverability(
			sbyte btDiscoverability)
			:this()
		{
			// Assigned through the property, so passing 1 raises no PropertyChanged while passing
			// 0 does.
			this.BtDiscoverability = btDiscoverability;
		}



		/// <summary>
		/// Property getter/setter declaration.
		/// </summary>
		public sbyte BtDiscoverability
		{
			get
			{
				return this.btDiscoverability;
			}
			set
			{
				//No change.
				if(value == this.BtDiscoverability) return;



				// Stored without a range check; the 0 to 1 limits exist only as descriptor
				// metadata.
				this.btDiscoverability = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BtDiscoverability"));
			}
		}

		public override BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// The matching classifier is accepted and dropped, since base.Leaf already holds
				// it. Any other value throws MetaStructureFrameworkOperationException.
				if(value != BluetoothManagementLeaf.SetBtDiscoverability) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtDiscoverability");
			}
		}
		public virtual bool Equals(BluetoothManagementRequestLeafAttributeSetBtDiscoverability other)
		{
			if(other == null) return false;
			return
				base.Equals(other) &&
				this.BtDiscoverability.Equals(
					other.BtDiscoverability);
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			// Accepts this type or a subclass via IsAssignableFrom. Null or another leaf kind
			// compares unequal.
			if(other != null && typeof(BluetoothManagementRequestLeafAttributeSetBtDiscoverability).IsAssignableFrom(other.GetType())) {
				return this.Equals((BluetoothManagementRequestLeafAttributeSetBtDiscoverability)other);
			} else
				return false;
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// Writes one byte after the base part, as the return value of 1 from
			// GetSpecificByteLength says.
			writer.Write(this.BtDiscoverability);
		}

		public BluetoothManagementRequestLeafAttributeSetBtDiscoverability CloneSpecific()
		{
			var result = new BluetoothManagementRequestLeafAttributeSetBtDiscoverability();
			result.BtDiscoverability = this.BtDiscoverability;
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			return 1;
		}
		int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Bt Discoverability", this.BtDiscoverability, builder, indent);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try {
				// On failure the unpacker records the error under this field name and the previous
				// value stays. Otherwise the setter may raise PropertyChanged.
				BtDiscoverability=
					reader.ReadSByte();
			} catch(Exception ex) {
				unpacker.HandleException(ex, "BtDiscoverability", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override System.Object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
