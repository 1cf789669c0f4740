/*
 * Models the SetBtAddress request leaf attribute, whose payload is one MacAddress after the
 * inherited base part. The constructor fixes Leaf and starts with a new MacAddress, so the field
 * is never null. The BtAddress setter keeps that rule and raises PropertyChanged. Pack,
 * GetSpecificByteLength and UnpackClassifiedFields must agree on the 6-byte layout, and equality,
 * cloning and description all cover the address after the base state.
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
	public class BluetoothManagementRequestLeafAttributeSetBtAddress
		: BluetoothManagementRequestLeafAttribute,
		  System.IEquatable<BluetoothManagementRequestLeafAttributeSetBtAddress>,
		  IHasByteLength
	{
		/// <summary>
		/// Helper variable for property BtAddress.
		/// </summary>
		private MacAddress btAddress;

		/// <summary>
		/// Constructor.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtAddress()
		{
			// Starting with a fresh MacAddress lets Pack, Equals and Unpack call through BtAddress
			// without null checks.
			this.btAddress
				= new MacAddress();

			base.Leaf = BluetoothManagementLeaf.SetBtAddress;

		}
		/// <summary>
		/// Constructor for values that are always set.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtAddress(
			MacAddress btAddress)
			:this()
		{
			// Goes through the property, so the null check applies and PropertyChanged is raised
			// when the value differs from the default.
			this.BtAddress = btAddress;
		}



		/// <summary>
		/// Property getter/setter declaration.
		/// </summary>
		public MacAddress BtAddress
		{
			get
			{
				return this.btAddress;
			}
			set
			{
				//No change.
				if(value == this.BtAddress) return;

				//New value cannot be null.
				if(value == null) throw new ArgumentNullException();

				this.btAddress = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BtAddress"));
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
				// A matching value is accepted without being stored. Any other classifier throws,
				// so the leaf kind can't drift from the type.
				if(value != BluetoothManagementLeaf.SetBtAddress) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtAddress");
			}
		}
		public virtual bool Equals(BluetoothManagementRequestLeafAttributeSetBtAddress other)
		{
			if(other == null) return false;
			return
				base.Equals(other) &&
				this.BtAddress.Equals(
					other.BtAddress);
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if(other != null && typeof(BluetoothManagementRequestLeafAttributeSetBtAddress).IsAssignableFrom(other.GetType())) {
				return this.Equals((BluetoothManagementRequestLeafAttributeSetBtAddress)other);
			} else
				return false;
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The address follows whatever base.Pack wrote.
			this.BtAddress.Pack(writer);
		}

		public BluetoothManagementRequestLeafAttributeSetBtAddress CloneSpecific()
		{
			var result = new BluetoothManagementRequestLeafAttributeSetBtAddress();
			// Uses MacAddress.Clone() instead of handing over the same reference.
			result.BtAddress =
				this.BtAddress.Clone();
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			// Six bytes, the size of a 48-bit Bluetooth address. This must match what
			// MacAddress.Pack writes.
			return 6;
		}
		int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Bt Address", this.BtAddress, builder, indent);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try {
				// Unpacks into the existing MacAddress in place, so the setter and its
				// PropertyChanged event are not involved. A read failure is passed to the unpacker
				// with the field name and stream.
				BtAddress.Unpack(reader);
			} catch(Exception ex) {
				unpacker.HandleException(ex, "BtAddress", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override System.Object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
