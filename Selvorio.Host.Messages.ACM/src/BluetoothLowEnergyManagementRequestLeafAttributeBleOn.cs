using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request to switch the radio on. It has no payload of its own, so Pack, Unpack and Equals
    /// defer to the base and Clone only needs a new instance.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleOn : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleOn>, IHasByteLength
    {
        /// <summary>
        /// Constructs an instance using default values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleOn()
        {
            //classifier
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleOn;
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
                if (value != BluetoothLowEnergyManagementLeaf.BleOn)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleOn");
                }
            }
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleOn other)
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
            if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleOn).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleOn)other);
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
        public BluetoothLowEnergyManagementRequestLeafAttributeBleOn CloneSpecific()
        {
            // A fresh instance is a full copy, since this type has no fields to carry over.
            BluetoothLowEnergyManagementRequestLeafAttributeBleOn clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleOn();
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

    internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleOn_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleOn>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeBleOn_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeBleOn", "Bluetooth Low Energy Management Request Leaf Attribute Ble On", "",null)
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
