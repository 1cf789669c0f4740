/*
 * Models the BleDiscover request leaf: a device address, a start handle, an end handle and a
 * discovery type, carried after the base leaf attribute's fields. Pack writes the base part and
 * then these four fields in a fixed order. UnpackClassifiedFields reads them back in that same
 * order, and GetSpecificByteLength reports the size of just this tail. The property setters raise
 * PropertyChanged only on a real change. The field descriptors at the bottom reach the values
 * through those same setters, so framework access obeys the same rules. The Leaf classifier is
 * fixed at construction and cannot be moved to another leaf.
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
    /// Equality, cloning, printing and wire length are all written out per field, so adding a field
    /// means changing Pack, UnpackClassifiedFields, Equals, CloneSpecific, WriteDescription,
    /// GetSpecificByteLength and the descriptor list together.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover>, IHasByteLength
    {
        /// <summary>
        /// Never null once constructed, because the constructor creates an instance and the
        /// BdAddress setter rejects null. This lets Equals, Pack and UnpackClassifiedFields call
        /// into it without a check.
        /// </summary>
        private MacAddress bdAddress;
        private UInt16 startHandle;
        private UInt16 endHandle;
        private BleDiscoverType discoveryType;

        /// <summary>
        /// Constructs an instance using default values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover()
        {
            bdAddress = new MacAddress();
            startHandle = 0;
            endHandle = 0;
            // Literal 0 converts implicitly to any enum, so this compiles whether or not
            // BleDiscoverType names a zero member.
            discoveryType = 0;

            //classifier
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleDiscover;
        }

        /// <summary>
        /// Constructs an instance using specific values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover(MacAddress bdAddress,UInt16 startHandle,UInt16 endHandle,BleDiscoverType discoveryType)
            : this()
        {
             // These assignments go through the properties after this() has set the defaults. A
             // null bdAddress throws ArgumentNullException here, and a value equal to a default
             // raises no PropertyChanged.
             BdAddress = bdAddress;
             StartHandle = startHandle;
             EndHandle = endHandle;
             DiscoveryType = discoveryType;
        }

        /// <summary>
        /// Property - BdAddress.
        /// </summary>
        public MacAddress BdAddress
        {
            get { return bdAddress; }
            set
            {         
                // An equal value returns before any event is raised; anything else must be
                // non-null before it is stored.
                if (value == BdAddress)
                    return;

                if (value == null) throw new ArgumentNullException();
                this.bdAddress = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("BdAddress")); 
            }
        }

        /// <summary>
        /// Property - StartHandle.
        /// </summary>
        public UInt16 StartHandle
        {
            get { return startHandle; }
            set
            {         
                // This follows the same pattern as BdAddress, so writing the current value raises
                // no PropertyChanged; for example, StartHandle = 0 on a fresh instance does
                // nothing.
                if (value == StartHandle)
                    return;

                this.startHandle = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("StartHandle")); 
            }
        }

        /// <summary>
        /// Property - EndHandle.
        /// </summary>
        public UInt16 EndHandle
        {
            get { return endHandle; }
            set
            {         
                if (value == EndHandle)
                    return;

                this.endHandle = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("EndHandle")); 
            }
        }

        /// <summary>
        /// Property - DiscoveryType.
        /// </summary>
        public BleDiscoverType DiscoveryType
        {
            get { return discoveryType; }
            set
            {         
                if (value == DiscoveryType)
                    return;

                this.discoveryType = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("DiscoveryType")); 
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
                // The setter stores nothing. Assigning BleDiscover is accepted as a no-op, and any
                // other leaf throws, so the classifier always matches this subclass. The
                // constructor writes base.Leaf directly, so this guard is not involved there.
                if (value != BluetoothLowEnergyManagementLeaf.BleDiscover)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleDiscover");
                }
            }
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover other)
        {
            // Because && short-circuits, the four fields are compared one by one only after
            // base.Equals agrees on the inherited part.
            if (other == null) return false;
            return 
                base.Equals(other)
             && BdAddress.Equals(other.BdAddress)
             && StartHandle.Equals(other.StartHandle)
             && EndHandle.Equals(other.EndHandle)
             && DiscoveryType.Equals(other.DiscoveryType);
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom accepts this type or any subclass of it, so a derived instance can
            // compare equal through this overload. Null or any other leaf type is unequal.
            if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover)other);
            }

            return false;
        }

        /// <summary>
        /// Writes this instance to the given writer.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The base part is written first, then the four fields in the order
            // UnpackClassifiedFields reads them. Changing either order without the other shifts
            // every later field on the wire.
            base.Pack(writer);
            BdAddress.Pack(writer);
            writer.Write(StartHandle);
            writer.Write(EndHandle);
            // DiscoveryType travels as one byte, which matches the single ReadByte on the way back
            // in; only numeric values 0 to 255 survive the round trip.
            writer.Write((byte)DiscoveryType);
        }

        /// <summary>
        /// Creates an instance that is a clone of this one.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover CloneSpecific()
        {
            BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover();
            // BdAddress is a reference type, so it goes through its own Clone, while the handles
            // and discovery type are copied by plain assignment.
            clone.BdAddress = this.BdAddress.Clone();
            clone.StartHandle = this.StartHandle;
            clone.EndHandle = this.EndHandle;
            clone.DiscoveryType = this.DiscoveryType;
            return clone;
        }

        /// <summary>
        /// Gets the byte length of the implementing class
        /// </summary>
        /// <returns>The length, in bytes, of the implementing class</returns>
        protected override int GetSpecificByteLength()
        {
            // This counts the bytes Pack writes after the base part: 2 and 2 for the handles and 1
            // for the discovery type, leaving 6 for BdAddress. If any field's wire size changes,
            // this constant must change with it.
            return 11;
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
            // The base fields print first, then this leaf's fields under the same spaced labels
            // that the field descriptors use.
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField("Bd Address", this.BdAddress, builder, indent);
            PrintableBase.PrintField("Start Handle", this.StartHandle, builder, indent);
            PrintableBase.PrintField("End Handle", this.EndHandle, builder, indent);
            PrintableBase.PrintField("Discovery Type", this.DiscoveryType, builder, indent);
        }

        /// <summary>
        /// Reads in the fields for this instance from the given reader.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // One Unpacker gathers the outcome of every field read, and its Result is what this
            // method returns.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // Each field has its own try, so a failed read is passed to the unpacker with the
            // field's name and the stream. The remaining fields are still attempted after the
            // catch.
            try
            {
                // Unpack fills the existing address object in place rather than going through the
                // setter, so no PropertyChanged is raised for BdAddress here.
                BdAddress.Unpack(reader);
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "BdAddress", reader.BaseStream);
            }

            try
            {
                // The value is assigned through the property, so a read value that differs from
                // the current one raises PropertyChanged during unpacking.
                StartHandle = reader.ReadUInt16();
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "StartHandle", reader.BaseStream);
            }

            try
            {
                EndHandle = reader.ReadUInt16();
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "EndHandle", reader.BaseStream);
            }

            try
            {
                // The cast accepts any byte, so DiscoveryType may end up holding a number with no
                // named BleDiscoverType member.
                DiscoveryType = (BleDiscoverType)reader.ReadByte();
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "DiscoveryType", reader.BaseStream);
            }

            return unpacker.Result;
        }

        /// <summary>
        /// Creates an instance that is a clone of this one.
        /// </summary>
        public override Object Clone()
        {
           // Returns the strongly typed copy from CloneSpecific as Object to satisfy the base
           // override.
           return CloneSpecific();
        }
    }

    /// <summary>
    /// Gives the metadata framework the type's name and its spaced display name, and lists its
    /// field descriptors.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover", "Bluetooth Low Energy Management Request Leaf Attribute Ble Discover", "",null)
        {
        }

        /// <summary>
        /// Implementation of StructureDescriptor.GetFields()
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on each call, and its order matches Pack and
            // UnpackClassifiedFields.
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_BdAddressFieldDescriptor(),
                new BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_StartHandleFieldDescriptor(),
                new BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_EndHandleFieldDescriptor(),
                new BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_DiscoveryTypeFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// The descriptor reads and writes through the public property, so SetValue with null throws
    /// exactly as the BdAddress setter does.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_BdAddressFieldDescriptor : FieldDescriptor<Utilities.MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_BdAddressFieldDescriptor()
            : base("BdAddress", "Bd Address", "")
        {
        }

        public override Utilities.MacAddress GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent)
        {
            return parent.BdAddress;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent, Utilities.MacAddress value)
        {
            parent.BdAddress = value;
        }
    }

    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_StartHandleFieldDescriptor : FieldDescriptor<UInt16, BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_StartHandleFieldDescriptor()
            : base("StartHandle", "Start Handle", "")
        {
        }

        public override UInt16 GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent)
        {
            return parent.StartHandle;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent, UInt16 value)
        {
            parent.StartHandle = value;
        }
    }

    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_EndHandleFieldDescriptor : FieldDescriptor<UInt16, BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_EndHandleFieldDescriptor()
            : base("EndHandle", "End Handle", "")
        {
        }

        public override UInt16 GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent)
        {
            return parent.EndHandle;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent, UInt16 value)
        {
            parent.EndHandle = value;
        }
    }

    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_DiscoveryTypeFieldDescriptor : FieldDescriptor<BleDiscoverType, BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover_DiscoveryTypeFieldDescriptor()
            : base("DiscoveryType", "Discovery Type", "")
        {
        }

        public override BleDiscoverType GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent)
        {
            return parent.DiscoveryType;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover parent, BleDiscoverType value)
        {
            parent.DiscoveryType = value;
        }
    }



}
