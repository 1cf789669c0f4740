/*
 * Models the receive-indicate leaf of a Bluetooth Low Energy management indication: a device
 * address followed by a payload prefixed with its byte count. Pack, UnpackClassifiedFields and
 * GetSpecificByteLength share one layout (address, then length byte, then payload) and must change
 * together. The length is not stored but derived from the payload list each time it is read.
 * Setters raise PropertyChanged, and the descriptor classes expose the three fields to the
 * metadata framework by name through the same properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    ///<summary>Fields structured to indicate data received with payload</summary>
    public class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate : BluetoothLowEnergyManagementIndicationLeafAttribute, IEquatable<BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate>, IHasByteLength
    {

        /// <summary>
        /// Only the setter replaces this, and it rejects null. UnpackClassifiedFields fills the
        /// existing instance in place.
        /// </summary>
        private MacAddress address;
        public MacAddress Address
        {
            get
            {
                return this.address;
            }
            set
            {
                // An equal value by MacAddress's == operator returns early without a change event.
                // Null then throws ArgumentNullException.
                if (value == this.Address)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                this.address = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Address"));
            }
        }

        /// <summary>
        /// Length in octets, i.e. 8 bits.
        /// </summary>
        public Byte Length
        {
            get
            {
                // Derived from the payload count on each read; the byte cast keeps only the low
                // eight bits. Having no setter is why its descriptor reports CanSetValue as false.
                return (byte)this.Data.Count;
            }
        }

        private IList<Byte> data;
        /// <summary>
        /// Payload
        /// </summary>
        public IList<Byte> Data
        {
            get
            {
                return this.data;
            }
            set
            {
                // The same list instance is ignored and null throws, so Length and Pack can rely
                // on a non-null list.
                if (value == this.Data)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                this.data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }

        /// <summary>
        /// Fields are set directly, so construction raises no change events. base.Leaf uses the
        /// base setter and skips this class's guarded override.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate()
        {
            this.address = new MacAddress();
            this.data = new BoundedList<Byte>();
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleReceiveIndicate;
        }
        /// <summary>
        /// Chains to the default constructor, assigns the address through its setter, then appends
        /// the bytes to the new empty list.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate(MacAddress address, IEnumerable<Byte> data):this()
        {
            this.Address = address;

            this.Data.AddRange(data);
        }
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate(MacAddress address, params Byte[] data):this()
        {
            this.Address = address;

            this.Data.AddRange(data);
        }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Re-assigning BleReceiveIndicate is accepted and stores nothing; any other leaf
                // throws.
                if (value != BluetoothLowEnergyManagementLeaf.BleReceiveIndicate)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleReceiveIndicate");
            }
        }

        /// <summary>
        /// Base fields first, then the address, then the payload compared byte by byte, so separate
        /// lists with the same bytes are equal.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate other)
        {
            return other != null &&
                base.Equals(other) &&
                this.Address.Equals(other.Address) &&
                this.Data.SequenceEqual(other.Data)
            ;
        }

        public override bool Equals(BluetoothLowEnergyManagementIndicationLeafAttribute other)
        {
            // Subclass instances also pass the IsAssignableFrom check; null and other leaf types
            // are unequal.
            if(other != null && typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate).IsAssignableFrom(other.GetType()))
                return this.Equals((BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate)other);
            return false;
        }

        /// <summary>
        /// Writes the base fields, then the address, a length byte taken from the count, and
        /// exactly Count payload bytes, in the order UnpackClassifiedFields reads them.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            this.Address.Pack(writer);
            writer.Write(this.Length);
            for (var i = 0; i < this.Data.Count; ++i)
                writer.Write(this.Data[i]);
        }

        /// <summary>
        /// The constructor sets the leaf; the cloned address and payload are then assigned through
        /// the setters.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate CloneSpecific()
        {
            var copy = new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate();
            copy.Address = this.Address.Clone();
            copy.Data = this.Data.Clone();
            return copy;
        }

        /// <summary>
        /// Mirrors Pack: 6 address bytes, 1 length byte, then the payload. For example, a 5-byte
        /// payload gives 6+1+5 = 12.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 6;//Address
            length += 1;//Length
            length += this.Data.Count;
            return length;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        /// <summary>
        /// Base fields first, then the three fields; here the payload is printed horizontally.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintField("Address", this.Address, builder, indent, FieldDisplayMode.Horizontal);
            PrintField("Length", this.Length, builder, indent, FieldDisplayMode.Horizontal);
            PrintField("Data", this.Data, builder, indent, FieldDisplayMode.Horizontal);
        }

        /// <summary>
        /// Each field is read in its own try, and failures are handed to the unpacker with the
        /// field name and stream. If HandleException returns, the next field is still attempted,
        /// and the unpacker's result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
                this.Address.Unpack(reader);
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Address", reader.BaseStream);
            }
            // Stays zero if the length byte cannot be read, so the payload loop then reads
            // nothing.
            var length = (byte)0;
            try
            {
                length = reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Length", reader.BaseStream);
            }
            try
            {
                // Clearing drops any previous payload so exactly length bytes are read. For
                // example, a length byte of 2 reads the next two bytes.
                this.Data.Clear();
                while (this.Data.Count < length)
                {
                    var tempItem3 = reader.ReadByte();
                    this.Data.Add(tempItem3);
                }
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Data", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Object-typed clone that delegates to CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Gives the framework the structure's names and its field descriptors, listed in wire order.
    /// </summary>
    internal class _BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate>
    {
        public _BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_Descriptor()
            : base("BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate", "Bluetooth Low Energy Management Indication Leaf Attribute Ble Receive Indicate", "", null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_AddressFieldDescriptor(),
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_LengthFieldDescriptor(),
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_DataFieldDescriptor(),
            };
        }
    }

    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_AddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_AddressFieldDescriptor()
            : base("Address", "Address", "") { }

        public override MacAddress GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate parent)
        {
            return parent.Address;
        }
        public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate parent, MacAddress value)
        {
            parent.Address = value;
        }
    }

    /// <summary>
    /// Read-only because the value is derived from the payload count, so there is no SetValue.
    /// </summary>
    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_LengthFieldDescriptor : FieldDescriptor<Byte, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_LengthFieldDescriptor()
            : base("Length", "Length", "") { }

        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override Byte GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate parent)
        {
            return parent.Length;
        }
    }

    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_DataFieldDescriptor : FieldDescriptor<IList<Byte>, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_DataFieldDescriptor()
            : base("Data", "Data", "") { }

        /// <summary>
        /// Names the Length descriptor as the list's length field; the first two arguments are left
        /// null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(null, null, new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate_LengthFieldDescriptor());
        }

        public override IList<Byte> GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate parent)
        {
            return parent.Data;
        }
        public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveIndicate parent, IList<Byte> value)
        {
            parent.Data = value;
        }
    }
}
