/*
 * Models the SetBtMode request leaf attribute, whose payload is one AcmBtMode value carried as a
 * single byte after the base part. The constructor fixes Leaf and starts at AcmBtMode.Slave, and
 * the setter raises PropertyChanged only on change. Pack casts the enum to Byte and
 * UnpackClassifiedFields casts the byte back. The enum's values must therefore fit in a byte for
 * the round trip to hold.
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
	public class BluetoothManagementRequestLeafAttributeSetBtMode
		: BluetoothManagementRequestLeafAttribute,
		  System.IEquatable<BluetoothManagementRequestLeafAttributeSetBtMode>,
		  IHasByteLength
	{
		/// <summary>
		/// Helper variable for property BtMode.
		/// </summary>
		private AcmBtMode btMode;

		/// <summary>
		/// Constructor.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtMode()
		{
			// Slave is the starting mode before any value is set or unpacked.
			this.btMode
				= AcmBtMode.Slave;

			base.Leaf = BluetoothManagementLeaf.SetBtMode;

		}
		/// <summary>
		/// Constructor for values that are always set.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtMode(
			AcmBtMode btMode)
			:this()
		{
			this.BtMode = btMode;
		}



		/// <summary>
		/// Property getter/setter declaration.
		/// </summary>
		public AcmBtMode BtMode
		{
			get
			{
				return this.btMode;
			}
			set
			{
				//No change.
				if(value == this.BtMode) return;



				this.btMode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BtMode"));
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
				// Only SetBtMode is accepted, and it is not stored. Any other classifier throws,
				// so the leaf kind stays tied to this type.
				if(value != BluetoothManagementLeaf.SetBtMode) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtMode");
			}
		}
		public virtual bool Equals(BluetoothManagementRequestLeafAttributeSetBtMode other)
		{
			if(other == null) return false;
			return
				base.Equals(other) &&
				this.BtMode.Equals(
					other.BtMode);
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if(other != null && typeof(BluetoothManagementRequestLeafAttributeSetBtMode).IsAssignableFrom(other.GetType())) {
				return this.Equals((BluetoothManagementRequestLeafAttributeSetBtMode)other);
			} else
				return false;
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The cast keeps the low byte of the enum value, the one byte GetSpecificByteLength
			// counts.
			writer.Write((Byte)this.BtMode);
		}

		public BluetoothManagementRequestLeafAttributeSetBtMode CloneSpecific()
		{
			var result = new BluetoothManagementRequestLeafAttributeSetBtMode();
			result.BtMode = this.BtMode;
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
			PrintableBase.PrintField("Bt Mode", this.BtMode, builder, indent);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try {
				// Casting a byte to an enum never checks that the value is defined, so an unknown
				// byte still yields an AcmBtMode. A read failure goes to the unpacker and leaves
				// the previous mode.
				BtMode=
					(AcmBtMode)reader.ReadByte();
			} catch(Exception ex) {
				unpacker.HandleException(ex, "BtMode", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override System.Object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
