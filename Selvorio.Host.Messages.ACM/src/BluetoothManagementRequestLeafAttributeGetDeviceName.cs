/*
 * Models the GetDeviceName request leaf attribute, which carries a classifier and no payload of
 * its own. The constructor fixes the inherited Leaf, and the Leaf override refuses any other
 * value. Packing, byte length, description and unpacking add nothing to what the base class does,
 * so the encoded form is only the base part.
 */
using System;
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
	public class BluetoothManagementRequestLeafAttributeGetDeviceName
		: BluetoothManagementRequestLeafAttribute,
		  System.IEquatable<BluetoothManagementRequestLeafAttributeGetDeviceName>,
		  IHasByteLength
	{
		public BluetoothManagementRequestLeafAttributeGetDeviceName()
		{
			base.Leaf = BluetoothManagementLeaf.GetDeviceName;
		}

		public override BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// A matching value is accepted but not stored, because base.Leaf already holds it.
				// Any other value throws, which keeps the classifier and the concrete type in
				// step.
				if(value != BluetoothManagementLeaf.GetDeviceName) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetDeviceName");
			}
		}

		public virtual bool Equals(BluetoothManagementRequestLeafAttributeGetDeviceName other)
		{
			if(other == null) return false;
			return
				base.Equals(other);
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			// IsAssignableFrom lets this type or any subclass through to the typed Equals. Null or
			// another leaf kind gives false.
			if(other != null && typeof(BluetoothManagementRequestLeafAttributeGetDeviceName).IsAssignableFrom(other.GetType())) {
				return this.Equals((BluetoothManagementRequestLeafAttributeGetDeviceName)other);
			} else
				return false;
		}

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
		}

		public BluetoothManagementRequestLeafAttributeGetDeviceName CloneSpecific()
		{
			var result = new BluetoothManagementRequestLeafAttributeGetDeviceName();
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			return 0;
		}
		int IHasByteLength.IGetByteLength() { return this.GetByteLength(); }

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// There are no fields to read, so the result comes straight from a fresh unpacker
			// without touching the reader.
			Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			return unpacker.Result;
		}

		public override System.Object Clone()
		{
			return this.CloneSpecific();
		}
	}
}
