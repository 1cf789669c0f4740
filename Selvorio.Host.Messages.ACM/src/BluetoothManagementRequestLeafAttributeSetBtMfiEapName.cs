/*
 * Models the SetBtMfiEapName request leaf attribute, whose payload is a one-byte length followed
 * by that many raw bytes. EapNameLength isn't stored; it is derived from EapNameString.Count, so
 * Pack, GetSpecificByteLength and the description agree with the list. UnpackClassifiedFields
 * reads the length first and uses it to fill the list. The list reference stays non-null because
 * the constructor creates one and the setter rejects null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
	public class BluetoothManagementRequestLeafAttributeSetBtMfiEapName
		: BluetoothManagementRequestLeafAttribute,
		  System.IEquatable<BluetoothManagementRequestLeafAttributeSetBtMfiEapName>,
		  IHasByteLength
	{
		/// <summary>
		/// Helper variable for property EapNameString.
		/// </summary>
		private IList<Byte> eapNameString;

		/// <summary>
		/// Constructor.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtMfiEapName()
		{
			// Starts empty, so a new instance packs as a single zero length byte.
			this.eapNameString
				= new BoundedList<Byte>();

			base.Leaf = BluetoothManagementLeaf.SetBtMfiEapName;

		}
		/// <summary>
		/// Constructor for values that are always set.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtMfiEapName(
			IEnumerable<Byte> eapNameString)
			:this()
		{
			// Adds to the list created by this() rather than replacing it, so EapNameString keeps
			// the constructor's list object.
			ListOps.AddRange(this.EapNameString, eapNameString);
		}


		/// <summary>
		/// Constructor for values that are always set, by array.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetBtMfiEapName(
			params Byte[] eapNameString)
			:this()
		{
			ListOps.AddRange(this.EapNameString, eapNameString);
		}


		/// <summary>
		/// Property getter/setter declaration.
		/// </summary>
		public System.Byte EapNameLength
		{
			get
			{
				// The byte cast keeps only the low 8 bits: 5 entries give 5, but 256 would give 0.
				// The list must therefore stay under 256 bytes for the prefix to match the bytes
				// Pack writes.
				return (Byte)this.EapNameString.Count;
			}
		}
		/// <summary>
		/// Property getter/setter declaration.
		/// </summary>
		public IList<Byte> EapNameString
		{
			get
			{
				return this.eapNameString;
			}
			set
			{
				//No change.
				if(value == this.EapNameString) return;

				//New value cannot be null.
				if(value == null) throw new ArgumentNullException();

				// Replaces the list object itself; Unpack later clears and fills whichever list is
				// held here.
				this.eapNameString = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("EapNameString"));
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
				if(value != BluetoothManagementLeaf.SetBtMfiEapName) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBtMfiEapName");
			}
		}
		public virtual bool Equals(BluetoothManagementRequestLeafAttributeSetBtMfiEapName other)
		{
			if(other == null) return false;
			// SequenceEqual compares bytes in order, so two distinct list objects with the same
			// contents are equal.
			return
				base.Equals(other) &&
				this.EapNameString.SequenceEqual(
					other.EapNameString);
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if(other != null && typeof(BluetoothManagementRequestLeafAttributeSetBtMfiEapName).IsAssignableFrom(other.GetType())) {
				return this.Equals((BluetoothManagementRequestLeafAttributeSetBtMfiEapName)other);
			} else
				return false;
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// Writes the length prefix first, then each byte; a three-byte name produces 4 bytes
			// after the base part.
			writer.Write(this.EapNameLength);
			for(int _i3 = 0; _i3 < this.EapNameString.Count; ++_i3) {
				writer.Write(this.EapNameString[_i3]);
			}
		}

		public BluetoothManagementRequestLeafAttributeSetBtMfiEapName CloneSpecific()
		{
			var result = new BluetoothManagementRequestLeafAttributeSetBtMfiEapName();
			result.EapNameString =
				ListOps.Clone(this.EapNameString);
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			var result = 0;
			// One byte for the length prefix plus one per entry, so 3 entries give 4.
			result++;
			result += this.EapNameString.Count;
			return result;
		}
		int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("EAP Name Length", this.EapNameLength, builder, indent);
			PrintableBase.PrintField("EAP Name String", this.EapNameString, builder, indent);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			// Stays 0 if the length can't be read, so the loop below then leaves the list empty.
			byte myEapNameLength = default(byte);
			try {
				myEapNameLength=
					reader.ReadByte();
			} catch(Exception ex) {
				unpacker.HandleException(ex, "EapNameLength", reader.BaseStream);
				//Default value does not exist, but is used in next field, so create one.
			}
			try {
				EapNameString.Clear(); //Clear in case this is a reset Unpack operation
				// Reads exactly the announced count: 03 10 20 30 gives a list of 10 20 30. If the
				// stream ends early, the bytes read so far stay in the list and the error goes to
				// the unpacker.
				while(EapNameString.Count < myEapNameLength) {
					Byte tx;
					tx = reader.ReadByte();
					EapNameString.Add(tx);
				}
			} catch(Exception ex) {
				unpacker.HandleException(ex, "EapNameString", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override System.Object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
