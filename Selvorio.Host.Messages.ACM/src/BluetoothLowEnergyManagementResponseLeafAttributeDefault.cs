/*
 * Attribute for Bluetooth Low Energy management responses that carry nothing beyond the base
 * fields; it adds no bytes, no described fields and no leaf check of its own. Its constructor
 * starts the leaf at BleOn, but it doesn't override Leaf, so the inherited setter can assign a
 * different leaf. Clone copies whatever leaf the instance holds, so the copy reports the same
 * classifier as the original.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	///	Empty attribute structure for all messages which has no addional data beyond the Classifier 
	/// Status byte. 
	/// Derived messages shall use this Attributes class when no messages specific data is required. 
	/// </summary>
	public class BluetoothLowEnergyManagementResponseLeafAttributeDefault: BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeDefault>, IHasByteLength
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeDefault()
		{
			// BleOn is only a starting value; the inherited Leaf property can be reassigned
			// afterward.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleOn;
		}

		public virtual bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttributeDefault other )
        {
            // check for null object
            if (other == null)
                return false;

            // With no fields of its own, equality depends on the base comparison alone.
            return base.Equals(other);
        }

        public override bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass; other response attributes are unequal.
            if( other != null && typeof( BluetoothLowEnergyManagementResponseLeafAttributeDefault).IsAssignableFrom( other.GetType() ) )
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeDefault)other);
            else
                return false;
        }

		public override void Pack(IEndianBinaryWriter writer)
		{
            base.Pack(writer);

		}

        public BluetoothLowEnergyManagementResponseLeafAttributeDefault CloneSpecific()
        {
			BluetoothLowEnergyManagementResponseLeafAttributeDefault clone = new BluetoothLowEnergyManagementResponseLeafAttributeDefault();
			// Needed because the new instance's constructor resets the leaf to BleOn, while the
			// original may hold another leaf.
			clone.Leaf = this.Leaf;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Pack writes nothing after the base fields, so this class adds zero bytes.
            return 0;
        }
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // No bytes are read; a fresh unpacker's result is returned.
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
	}

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeDefault_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeDefault>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeDefault_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeDefault", "Bluetooth Low Energy Management Response Leaf Attribute Default", "", null)
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty array: the metadata framework sees no fields for this type.
            return new IFieldDescriptor[]
                {
                };
        }
    }


}
