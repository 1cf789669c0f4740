/*
 * Models the SetBtConnectability request leaf attribute, whose payload is a single signed byte
 * after the base part. The constructor fixes Leaf and sets the value to 1, and the setter raises
 * PropertyChanged only on a real change. Pack, GetSpecificByteLength and UnpackClassifiedFields
 * share the one-byte layout. The 0 to 1 range lives only in the descriptor, not in the property.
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
	public class BluetoothManagementRequestLeafAttributeSetBtConnectability
		: BluetoothManagementRequestLeafAttribute,
		  System.IEquatable<BluetoothManagementRequestLeafAttributeSetBtConnectability>,
		  IHasByteLength
	{
		/// <summary>
		/// Helper variable for property BtConnectability.
		/// </summary>
		private sbyte btConnectability;

		/// <summary>
		/// Constructor.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtConnectability()
		{
			// Starts at 1, the same value the field descriptor reports as DefaultValue.
			this.btConnectability
				= 1;

			base.Leaf = BluetoothManagementLeaf.SetBtConnectability;

		}
		/// <summary>
		/// Constructor for values that are always set.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtConnectability(
			sbyte btConnectability)
			:this()
		{
			this.BtConnectability = btConnectability;
		}



		/// <summary>
		/// Property getter/setter declaration.
		/// </summary>
		public sbyte BtConnectability
		{
			get
			{
				return this.btConnectability;
			}
			set
			{
				//No change.
				if(value == this.BtConnectability) return;



				// Any sbyte is stored; nothing here limits it to the descriptor's 0 to 1 range.
				this.btConnectability = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BtConnectability"));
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
				// Only SetBtConnectability is accepted, and it is not stored because base.Leaf
				// already holds it. Anything else throws.
				if(value != BluetoothManagementLeaf.SetBtConnectability) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtConnectability");
			}
		}
		public virtual bool Equals(BluetoothManagementRequestLeafAttributeSetBtConnectability other)
		{
			if(other == null) return false;
			return
				base.Equals(other) &&
				this.BtConnectability.Equals(
					other.BtConnectability);
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if(other != null && typeof(BluetoothManagementRequestLeafAttributeSetBtConnectability).IsAssignableFrom(other.GetType())) {
				return this.Equals((BluetoothManagementRequestLeafAttributeSetBtConnectability)other);
			} else
				return false;
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// writer.Write(sbyte) emits one byte, which is what GetSpecificByteLength reports.
			writer.Write(this.BtConnectability);
		}

		public BluetoothManagementRequestLeafAttributeSetBtConnectability CloneSpecific()
		{
			var result = new BluetoothManagementRequestLeafAttributeSetBtConnectability();
			result.BtConnectability = this.BtConnectability;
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
			PrintableBase.PrintField("Bt Connectability", this.BtConnectability, builder, indent);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try {
				// Assigned through the setter, so a read value that differs from the current one
				// raises PropertyChanged. A read failure goes to the unpacker with the field name
				// and leaves the old value in place.
				BtConnectability=
					reader.ReadSByte();
			} catch(Exception ex) {
				unpacker.HandleException(ex, "BtConnectability", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override System.Object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
