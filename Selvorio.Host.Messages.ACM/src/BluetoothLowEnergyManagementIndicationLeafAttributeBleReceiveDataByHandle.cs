/*
 * Models one Bluetooth Low Energy management indication leaf, the receive-data-by-handle variant,
 * as a packable structure. It carries a device address, a 16-bit handle, a one-byte type and a
 * byte payload prefixed by its count. Pack, UnpackClassifiedFields and GetSpecificByteLength must
 * keep the same field order and sizes: address, handle, type, length byte, then payload. The
 * length is never stored; it is derived from the payload list's count each time it is read.
 * Property setters raise PropertyChanged, and the descriptor classes below expose each field by
 * name to the metadata framework through those same properties.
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
    ///<summary>BleReceiveDataByHandle</summary>
    public class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle : BluetoothLowEnergyManagementIndicationLeafAttribute, IEquatable<BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle>, IHasByteLength
    {

        /// <summary>
        /// Replaced only through the setter, which rejects null. UnpackClassifiedFields fills the
        /// existing instance in place rather than assigning a new one.
        /// </summary>
        private MacAddress bdAddress;
        public MacAddress BdAddress
        {
            get
            {
                return this.bdAddress;
            }
            set
            {
                // A value equal by MacAddress's == operator returns early, so no change event
                // fires. Null is then rejected with ArgumentNullException.
                if (value == this.BdAddress)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                this.bdAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BdAddress"));
            }
        }

        private UInt16 handle;
        public UInt16 Handle
        {
            get
            {
                return this.handle;
            }
            set
            {
                // Assigning the current value skips the notification.
                if (value == this.Handle)
                    return;

                this.handle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Handle"));
            }
        }

        /// <summary>
        /// Pack sends this as a single byte, and UnpackClassifiedFields reads it back by casting
        /// one byte to the enum.
        /// </summary>
        private BleReceiveDataType type;
        public BleReceiveDataType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                if (value == this.Type)
                    return;

                this.type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }

        /// <summary>
        /// Length in octets, i.e. 8 bits.
        /// </summary>
        public Byte DataLength
        {
            get
            {
                // Computed from the payload on every read and cast to a byte, so only the low
                // eight bits of the count remain. There is no setter, which is why the DataLength
                // descriptor reports CanSetValue as false.
                return (byte)this.DataValue.Count;
            }
        }

        /// <summary>
        /// Starts as an empty BoundedList from the default constructor. The setter rejects null, so
        /// DataLength, Pack and GetSpecificByteLength read Count without a null check.
        /// </summary>
        private IList<Byte> dataValue;
        public IList<Byte> DataValue
        {
            get
            {
                return this.dataValue;
            }
            set
            {
                if (value == this.DataValue)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                this.dataValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataValue"));
            }
        }

        /// <summary>
        /// Sets the fields directly rather than through the setters, so construction raises no
        /// PropertyChanged. base.Leaf calls the base setter and so bypasses this class's Leaf
        /// override that guards the classifier.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle()
        {
            this.bdAddress = new MacAddress();
            this.handle = 0;
            this.type = BleReceiveDataType.NoType;
            this.dataValue = new BoundedList<Byte>();
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleReceiveDataByHandle;
        }
        /// <summary>
        /// Chains to the default constructor for the leaf and the empty list, then assigns through
        /// the setters, where a null address throws. The given bytes are appended to the fresh
        /// list.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle(MacAddress bdAddress, UInt16 handle, BleReceiveDataType type, IEnumerable<Byte> dataValue):this()
        {
            this.BdAddress = bdAddress;
            this.Handle = handle;
            this.Type = type;

            this.DataValue.AddRange(dataValue);
        }
        /// <summary>
        /// Same as the IEnumerable overload but takes the payload as a params array. For example,
        /// (addr, 0x0010, type, 1, 2, 3) gives a three-byte payload.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle(MacAddress bdAddress, UInt16 handle, BleReceiveDataType type, params Byte[] dataValue):this()
        {
            this.BdAddress = bdAddress;
            this.Handle = handle;
            this.Type = type;

            this.DataValue.AddRange(dataValue);
        }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The classifier is fixed for this type. Assigning BleReceiveDataByHandle again is
                // accepted and stores nothing, and any other leaf throws
                // MetaStructureFrameworkOperationException.
                if (value != BluetoothLowEnergyManagementLeaf.BleReceiveDataByHandle)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleReceiveDataByHandle");
            }
        }

        /// <summary>
        /// Compares the base fields first, then each field of this leaf. The payload is compared
        /// byte by byte with SequenceEqual, so distinct list instances holding the same bytes count
        /// as equal.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle other)
        {
            return other != null &&
                base.Equals(other) &&
                this.BdAddress.Equals(other.BdAddress) &&
                this.Handle.Equals(other.Handle) &&
                this.Type.Equals(other.Type) &&
                this.DataValue.SequenceEqual(other.DataValue)
            ;
        }

        public override bool Equals(BluetoothLowEnergyManagementIndicationLeafAttribute other)
        {
            // IsAssignableFrom also accepts instances of subclasses of this type. Anything else,
            // including null, is unequal.
            if(other != null && typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle).IsAssignableFrom(other.GetType()))
                return this.Equals((BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle)other);
            return false;
        }

        /// <summary>
        /// Writes the base fields, then this leaf's fields in the same order UnpackClassifiedFields
        /// reads them. The byte order of the handle is whatever the writer uses.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            this.BdAddress.Pack(writer);
            writer.Write(this.Handle);
            writer.Write((Byte)this.Type);
            // The length byte comes from the list count and is followed by exactly Count payload
            // bytes.
            writer.Write(this.DataLength);
            for (var i = 0; i < this.DataValue.Count; ++i)
                writer.Write(this.DataValue[i]);
        }

        /// <summary>
        /// Builds a fresh instance so that the constructor sets the leaf. It then assigns the
        /// cloned address and payload through the setters, so the copy holds those clones rather
        /// than this object's own address and list.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle CloneSpecific()
        {
            var copy = new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle();
            copy.BdAddress = this.BdAddress.Clone();
            copy.Handle = this.Handle;
            copy.Type = this.Type;
            copy.DataValue = this.DataValue.Clone();
            return copy;
        }

        /// <summary>
        /// Counts only this leaf's bytes, mirroring Pack: 6 for the address, 2 for the handle, 1
        /// for the type, 1 for the length, then the payload. For example, a 3-byte payload gives
        /// 6+2+1+1+3 = 13.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 6;//BdAddress
            length += 2;//Handle
            length += 1;//Type
            length += 1;//DataLength
            length += this.DataValue.Count;
            return length;
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        /// <summary>
        /// Appends the base fields, then one entry per field. The payload is printed vertically,
        /// matching the display mode of the DataValue descriptor.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintField("Bd Address", this.BdAddress, builder, indent, FieldDisplayMode.Horizontal);
            PrintField("Handle", this.Handle, builder, indent, FieldDisplayMode.Horizontal);
            PrintField("Type", this.Type, builder, indent, FieldDisplayMode.Horizontal);
            PrintField("Data Length", this.DataLength, builder, indent, FieldDisplayMode.Horizontal);
            PrintField("Data Value", this.DataValue, builder, indent, FieldDisplayMode.Vertical);
        }

        /// <summary>
        /// Reads the fields that follow the classifier, in Pack's order. Each read sits in its own
        /// try, so a failure is handed to the unpacker with the field name and the stream. If
        /// HandleException returns, reading carries on with the next field, and the unpacker's
        /// accumulated result is returned at the end.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
                // Unpacks into the existing address object, so no setter runs and no change event
                // fires for it.
                this.BdAddress.Unpack(reader);
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "BdAddress", reader.BaseStream);
            }
            try
            {
                // Assigned through the setter, so PropertyChanged fires when the unpacked handle
                // differs from the current one.
                this.Handle = reader.ReadUInt16();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Handle", reader.BaseStream);
            }
            try
            {
                this.Type = (BleReceiveDataType)reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Type", reader.BaseStream);
            }
            // Starts at zero, so if the length byte cannot be read and HandleException returns,
            // the payload loop reads nothing.
            var dataLength = (byte)0;
            try
            {
                dataLength = reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "DataLength", reader.BaseStream);
            }
            try
            {
                // Clearing first drops any earlier payload, so the loop reads exactly dataLength
                // bytes. For example, a length byte of 4 reads the next four bytes into the list.
                this.DataValue.Clear();
                while (this.DataValue.Count < dataLength)
                {
                    var tempItem3 = reader.ReadByte();
                    this.DataValue.Add(tempItem3);
                }
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "DataValue", reader.BaseStream);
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
    /// Describes the structure to the metadata framework by its name and display name. Its field
    /// descriptors are listed in the same order as the wire layout.
    /// </summary>
    internal class _BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle>
    {
        public _BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_Descriptor()
            : base("BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle", "Bluetooth Low Energy Management Indication Leaf Attribute Ble Receive Data by Handle", "", null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_BdAddressFieldDescriptor(),
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_HandleFieldDescriptor(),
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_TypeFieldDescriptor(),
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_DataLengthFieldDescriptor(),
                new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_DataValueFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Maps the BdAddress field name to the property, so writes from the framework go through its
    /// null-checking setter.
    /// </summary>
    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_BdAddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_BdAddressFieldDescriptor()
            : base("BdAddress", "Bd Address", "") { }

        public override MacAddress GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent)
        {
            return parent.BdAddress;
        }
        public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent, MacAddress value)
        {
            parent.BdAddress = value;
        }
    }

    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_HandleFieldDescriptor : FieldDescriptor<UInt16, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_HandleFieldDescriptor()
            : base("Handle", "Handle", "") { }

        public override UInt16 GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent)
        {
            return parent.Handle;
        }
        public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent, UInt16 value)
        {
            parent.Handle = value;
        }
    }

    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_TypeFieldDescriptor : FieldDescriptor<BleReceiveDataType, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_TypeFieldDescriptor()
            : base("Type", "Type", "") { }

        public override BleReceiveDataType GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent)
        {
            return parent.Type;
        }
        public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent, BleReceiveDataType value)
        {
            parent.Type = value;
        }
    }

    /// <summary>
    /// Read-only descriptor: CanSetValue is false and no SetValue is given, because the value is
    /// derived from the payload count.
    /// </summary>
    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_DataLengthFieldDescriptor : FieldDescriptor<Byte, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_DataLengthFieldDescriptor()
            : base("DataLength", "Data Length", "") { }

        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override Byte GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent)
        {
            return parent.DataLength;
        }
    }

    internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_DataValueFieldDescriptor : FieldDescriptor<IList<Byte>, BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle>
    {
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_DataValueFieldDescriptor()
            : base("DataValue", "Data Value", "") { }

        /// <summary>
        /// Vertical display, the same mode WriteDescription uses for the payload.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Vertical;
            }
        }

        /// <summary>
        /// Links the list to a DataLength descriptor as its length field; the first two arguments
        /// are left null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Byte>(null, null, new BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle_DataLengthFieldDescriptor());
        }

        public override IList<Byte> GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent)
        {
            return parent.DataValue;
        }
        public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleReceiveDataByHandle parent, IList<Byte> value)
        {
            parent.DataValue = value;
        }
    }
}
