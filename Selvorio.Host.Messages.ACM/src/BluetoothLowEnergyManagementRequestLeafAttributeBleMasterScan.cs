/*
 * Models the BleMasterScan request leaf, which adds a scan mode and a duration, one byte each,
 * after the base leaf attribute's fields. Pack writes the base part and then ScanMode and
 * Duration, and UnpackClassifiedFields reads them back in that order. GetSpecificByteLength
 * reports the two bytes of this tail. The properties raise PropertyChanged only on a real change,
 * and the descriptor classes read and write through them. The Leaf classifier is fixed to
 * BleMasterScan at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Every field appears in Pack, UnpackClassifiedFields, Equals, CloneSpecific,
    /// WriteDescription, GetSpecificByteLength and the descriptor list, so a new field must be
    /// added to all of them.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan>, IHasByteLength
    {
        /// <summary>
        /// This holds an enum value that is one byte on the wire, so only numeric values 0 to 255
        /// survive a Pack and Unpack round trip.
        /// </summary>
        private BleScanMode scanMode;
        private Byte duration;

        /// <summary>
        /// Constructs an instance using default values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan()
        {
            // Literal 0 converts implicitly to any enum, so this works whether or not BleScanMode
            // names a zero member.
            scanMode = 0;
            duration = 0;

            //classifier
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleMasterScan;
        }

        /// <summary>
        /// Constructs an instance using specific values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan(BleScanMode scanMode,Byte duration)
            : this()
        {
             // These are set through the properties after this() has run the defaults, so an
             // argument equal to a default, such as duration 0, raises no PropertyChanged.
             ScanMode = scanMode;
             Duration = duration;
        }

        /// <summary>
        /// Property - ScanMode.
        /// </summary>
        public BleScanMode ScanMode
        {
            get { return scanMode; }
            set
            {         
                // An equal value returns before the event, so listeners never see no-op writes.
                if (value == ScanMode)
                    return;

                this.scanMode = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("ScanMode")); 
            }
        }

        /// <summary>
        /// Property - Duration.
        /// </summary>
        public Byte Duration
        {
            get { return duration; }
            set
            {         
                if (value == Duration)
                    return;

                this.duration = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("Duration")); 
            }
        }



        /// <summary>
        /// Property overriding the Leaf property with the actual leaf type.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Only BleMasterScan passes, and even then nothing is stored, because the
                // constructor already set base.Leaf directly; any other value throws.
                if (value != BluetoothLowEnergyManagementLeaf.BleMasterScan)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleMasterScan");
                }
            }
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan other)
        {
            // Because && short-circuits, the two fields are compared only after base.Equals agrees
            // on the inherited part.
            if (other == null) return false;
            return 
                base.Equals(other)
             && ScanMode.Equals(other.ScanMode)
             && Duration.Equals(other.Duration);
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // Accepts this type or a subclass of it; null or any other leaf type is unequal.
            if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan)other);
            }

            return false;
        }

        /// <summary>
        /// Writes this instance to the given writer.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The order is base, then ScanMode, then Duration, and UnpackClassifiedFields must
            // read in the same order. For example, a ScanMode with numeric value 1 and a Duration
            // of 30 append the bytes 1 and 30 after the base part.
            base.Pack(writer);
            // The enum is narrowed to one byte here, which matches the ReadByte in
            // UnpackClassifiedFields.
            writer.Write((byte)ScanMode);
            writer.Write(Duration);
        }

        /// <summary>
        /// Creates an instance that is a clone of this one.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan CloneSpecific()
        {
            // A default instance is built first, so its Leaf is already BleMasterScan; only the
            // two value-type fields are then copied across.
            BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan();
            clone.ScanMode = this.ScanMode;
            clone.Duration = this.Duration;
            return clone;
        }

        /// <summary>
        /// Gets the byte length of the implementing class
        /// </summary>
        /// <returns>The length, in bytes, of the implementing class</returns>
        protected override int GetSpecificByteLength()
        {
            // One byte each for ScanMode and Duration, as written by Pack. This constant must
            // change with any change to a field's wire size.
            return 2;
        }

        /// <summary>
        /// Gets the byte length of the implementing class
        /// </summary>
        /// <returns>The length, in bytes, of the implementing class</returns>
        int IHasByteLength.IGetByteLength()
        {
            // This forwards to GetByteLength, so callers holding the object only as IHasByteLength
            // get the same figure as direct callers.
            return GetByteLength();
        }

        /// <summary>
        /// Write a printable format of this instance to the passed in StringBuilder.
        /// </summary>
        public override void WriteDescription(System.Text.StringBuilder builder, String indent)
        {
            // The base fields print first, then this leaf's two fields under their display names.
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField("Scan Mode", this.ScanMode, builder, indent);
            PrintableBase.PrintField("Duration", this.Duration, builder, indent);
        }

        /// <summary>
        /// Reads in the fields for this instance from the given reader.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Collects the outcome of each field read, and its Result is what this method returns.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // Separate try blocks mean a failure on ScanMode is recorded under its name, and
            // Duration is still attempted after the catch.
            try
            {
                // The cast accepts any byte, so ScanMode can hold a number that has no named
                // BleScanMode member.
                ScanMode = (BleScanMode)reader.ReadByte();
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "ScanMode", reader.BaseStream);
            }

            try
            {
                // The value goes through the setter, so a read value that differs from the current
                // one raises PropertyChanged while unpacking.
                Duration = reader.ReadByte();
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "Duration", reader.BaseStream);
            }

            return unpacker.Result;
        }

        /// <summary>
        /// Creates an instance that is a clone of this one.
        /// </summary>
        public override Object Clone()
        {
           // Returns the typed copy from CloneSpecific as Object for the base override.
           return CloneSpecific();
        }
    }

    /// <summary>
    /// Gives the metadata framework the type's name and its spaced display name, and lists its
    /// field descriptors.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan", "Bluetooth Low Energy Management Request Leaf Attribute Ble Master Scan", "",null)
        {
        }

        /// <summary>
        /// Implementation of StructureDescriptor.GetFields()
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on each call, in the same order as Pack and
            // UnpackClassifiedFields.
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_ScanModeFieldDescriptor(),
                new BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_DurationFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Reads and writes go through the ScanMode property, so framework writes follow the same
    /// change-notification rule as direct assignment.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_ScanModeFieldDescriptor : FieldDescriptor<BleScanMode, BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_ScanModeFieldDescriptor()
            : base("ScanMode", "Scan Mode", "")
        {
        }

        public override BleScanMode GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan parent)
        {
            return parent.ScanMode;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan parent, BleScanMode value)
        {
            parent.ScanMode = value;
        }
    }

    /// <summary>
    /// Duration is routed the same way; its Byte type limits values to 0 to 255.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_DurationFieldDescriptor : FieldDescriptor<Byte, BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan_DurationFieldDescriptor()
            : base("Duration", "Duration", "")
        {
        }

        public override Byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan parent)
        {
            return parent.Duration;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan parent, Byte value)
        {
            parent.Duration = value;
        }
    }



}
