using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request to switch the radio off. It has no payload of its own, so Pack, Unpack and Equals
    /// defer to the base and Clone only needs a new instance.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleOff : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleOff>, IHasByteLength
    {
        /// <summary>
        /// Constructs an instance using default values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleOff()
        {
            //classifier
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleOff;
        }



        /// <summary>
        /// Property overriding the Leaf property with the actual leaf type.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // The setter stores nothing and base.Leaf reports the value. It lets the
                // constructor's own leaf pass and throws for any other.
                if (value != BluetoothLowEnergyManagementLeaf.BleOff)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleOff");
                }
            }
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleOff other)
        {
            if (other == null) return false;
            return 
                base.Equals(other);
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // Subclasses pass the IsAssignableFrom test; null and other leaf types compare
            // unequal.
            if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleOff).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleOff)other);
            }

            return false;
        }

        /// <summary>
        /// Writes this instance to the given writer.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Creates an instance that is a clone of this one.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleOff CloneSpecific()
        {
            // A fresh instance is a full copy, since this type has no fields to carry over.
            BluetoothLowEnergyManagementRequestLeafAttributeBleOff clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleOff();
            return clone;
        }

        /// <summary>
        /// Gets the byte length of the implementing class
        /// </summary>
        /// <returns>The length, in bytes, of the implementing class</returns>
        protected override int GetSpecificByteLength()
        {
            // No bytes follow the base fields, so the total length is the base length alone.
            return 0;
        }

        /// <summary>
        /// Gets the byte length of the implementing class
        /// </summary>
        /// <returns>The length, in bytes, of the implementing class</returns>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Write a printable format of this instance to the passed in StringBuilder.
        /// </summary>
        public override void WriteDescription(System.Text.StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);

        }

        /// <summary>
        /// Reads in the fields for this instance from the given reader.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();


            // Nothing is read beyond the base fields.
            return unpacker.Result;
        }

        /// <summary>
        /// Creates an instance that is a clone of this one.
        /// </summary>
        public override Object Clone()
        {
           return CloneSpecific();
        }
    }

    internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleOff_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleOff>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeBleOff_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeBleOff", "Bluetooth Low Energy Management Request Leaf Attribute Ble Off", "",null)
        {
        }

        /// <summary>
        /// Implementation of StructureDescriptor.GetFields()
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty because this request has no fields of its own.
            return new IFieldDescriptor[]
            {
            };
        }
    }

}
