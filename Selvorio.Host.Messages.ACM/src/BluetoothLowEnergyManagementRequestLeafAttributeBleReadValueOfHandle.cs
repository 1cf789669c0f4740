using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request to read the value at Handle on the peer at BdAddress. After the base fields it
    /// carries the address and then a 2-byte handle.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle>, IHasByteLength
    {
        private MacAddress bdAddress;
        private UInt16 handle;

        /// <summary>
        /// Constructs an instance using default values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle()
        {
            // The address starts as a fresh instance, not null, because Pack, Equals, Clone and
            // Unpack call into it without checks.
            bdAddress = new MacAddress();
            handle = 0;

            //classifier
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle;
        }

        /// <summary>
        /// Constructs an instance using specific values
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle(MacAddress bdAddress,UInt16 handle)
            : this()
        {
             BdAddress = bdAddress;
             Handle = handle;
        }

        /// <summary>
        /// Property - BdAddress.
        /// </summary>
        public MacAddress BdAddress
        {
            get { return bdAddress; }
            set
            {         
                // An equal value returns before the null check and the change event, so
                // PropertyChanged fires only on a real change.
                if (value == BdAddress)
                    return;

                // Null is refused here so the field keeps an instance that Pack and Equals can
                // call into.
                if (value == null) throw new ArgumentNullException();
                this.bdAddress = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("BdAddress")); 
            }
        }

        /// <summary>
        /// Property - Handle.
        /// </summary>
        public UInt16 Handle
        {
            get { return handle; }
            set
            {         
                if (value == Handle)
                    return;

                this.handle = value;              
                OnPropertyChanged(new PropertyChangedEventArgs("Handle")); 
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
                // The setter stores nothing. It lets the constructor's own leaf pass and throws
                // for any other, so this type cannot be relabelled.
                if (value != BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleReadValueOfHandle");
                }
            }
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle other)
        {
            if (other == null) return false;
            return 
                base.Equals(other)
             && BdAddress.Equals(other.BdAddress)
             && Handle.Equals(other.Handle);
        }

        /// <summary>
        /// Checks whether the given instance equalsthis one.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // Subclasses pass the IsAssignableFrom test; null and other leaf types compare
            // unequal.
            if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle)other);
            }

            return false;
        }

        /// <summary>
        /// Writes this instance to the given writer.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base fields go first, then address and handle in the order UnpackClassifiedFields
            // reads them.
            base.Pack(writer);
            BdAddress.Pack(writer);
            writer.Write(Handle);
        }

        /// <summary>
        /// Creates an instance that is a clone of this one.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle CloneSpecific()
        {
            BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle clone = new BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle();
            // The address is cloned because UnpackClassifiedFields fills the existing MacAddress
            // in place. A shared instance would let unpacking one message change the other.
            clone.BdAddress = this.BdAddress.Clone();
            clone.Handle = this.Handle;
            return clone;
        }

        /// <summary>
        /// Gets the byte length of the implementing class
        /// </summary>
        /// <returns>The length, in bytes, of the implementing class</returns>
        protected override int GetSpecificByteLength()
        {
            // 6 bytes of packed address plus 2 of handle makes 8, the same 6-byte address the
            // discover request's 11 counts on.
            return 8;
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

            PrintableBase.PrintField("Bd Address", this.BdAddress, builder, indent);
            PrintableBase.PrintField("Handle", this.Handle, builder, indent);
        }

        /// <summary>
        /// Reads in the fields for this instance from the given reader.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // Each field has its own try so a failure reaches the unpacker under that field's
            // name. A handle whose read throws is not assigned.
            try
            {
                // Unpack writes into the current address object, so no BdAddress change event is
                // raised here.
                BdAddress.Unpack(reader);
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "BdAddress", reader.BaseStream);
            }

            try
            {
                Handle = reader.ReadUInt16();
            }
            catch(Exception except)
            {
                unpacker.HandleException(except, "Handle", reader.BaseStream);
            }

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

}
