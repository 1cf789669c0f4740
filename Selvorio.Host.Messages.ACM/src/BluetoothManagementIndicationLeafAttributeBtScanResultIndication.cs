/*
 * Holds one scan-result indication as a leaf attribute: a sequence number, remote MAC address,
 * three-byte device class, signed signal strength, a name-type byte and a length-prefixed name.
 * Pack writes the base portion and then these fields in a fixed order, each on the wire as a
 * single byte except the six-byte address and three-byte class. UnpackClassifiedFields reads the
 * fields back in the same order, reporting failures field by field. NameLen has no storage of its
 * own; it is always the current Name count. GetSpecificByteLength, Clone, equality,
 * WriteDescription and the field descriptors all follow the same field list.
 */
using System.Collections.Generic;
using System.Linq;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;
using System.Text;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{    /// <summary>
    /// An implementation of BluetoothManagementIndicationLeafAttribute for BtScanResultIndication.
    /// </summary>
    public class BluetoothManagementIndicationLeafAttributeBtScanResultIndication : BluetoothManagementIndicationLeafAttribute, System.IEquatable<BluetoothManagementIndicationLeafAttributeBtScanResultIndication>, IHasByteLength
    {
        /// <summary>
        /// Written and read as a single raw byte.
        /// </summary>
        private byte sequenceNumber;
        /// <summary>
        /// Never null: the constructor creates one, and the setter throws on null.
        /// </summary>
        private MacAddress remoteAddress;
        /// <summary>
        /// Counted as three bytes in the byte length; it is packed and unpacked through UInt24's
        /// own methods.
        /// </summary>
        private Utilities.UInt24 devClass;
        /// <summary>
        /// Signed, so a single byte on the wire can carry negative readings.
        /// </summary>
        private sbyte rssi;
        /// <summary>
        /// Cast to and from a byte for the wire. The default value is the enum's zero value,
        /// whether or not it is a named member.
        /// </summary>
        private AcmBtLocalNameType localNameDataType;
        /// <summary>
        /// The name bytes; their count becomes NameLen on the wire.
        /// </summary>
        private IList<byte> name;

        /// <summary>
        /// Create a new default instance of the BluetoothManagementIndicationLeafAttributeBtScanResultIndication class.
        /// </summary>
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication()
        {
            // Every value field starts at zero and the reference fields at empty instances, so a
            // default instance packs to a valid all-zero layout with an empty name.
            sequenceNumber = 0;
            remoteAddress = new MacAddress();
            devClass = new UInt24();
            rssi = 0;
            localNameDataType = (AcmBtLocalNameType)0;
            name = new BoundedList<byte>();
            // Stored through base.Leaf because the overriding Leaf setter validates the value but
            // does not store it.
            base.Leaf = BluetoothManagementLeaf.BtScanResultIndication;
        }

        ///<summary>
        ///Create a new BluetoothManagementIndicationLeafAttributeBtScanResultIndication instance based on the specified values. 
        /// </summary> 
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication(byte sequenceNumber, MacAddress remoteAddress,
		Utilities.UInt24 devClass, sbyte rssi, AcmBtLocalNameType localNameDataType, IEnumerable<byte> name) :
            this()
        {
            // All values go through the properties, so a null RemoteAddress throws
            // ArgumentNullException.
            SequenceNumber = sequenceNumber;
            RemoteAddress = remoteAddress;
            DevClass = devClass;
            Rssi = rssi;
            LocalNameDataType = localNameDataType;
            // The name bytes are appended to the empty list from this(), so the caller's sequence
            // is copied in rather than kept.
            this.Name.AddRange(name);
        }

        ///<summary>
        ///Create a new BluetoothManagementIndicationLeafAttributeBtScanResultIndication instance based on the specified values. 
        /// </summary> 
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication(byte sequenceNumber, MacAddress remoteAddress,
		Utilities.UInt24 devClass, sbyte rssi, AcmBtLocalNameType localNameDataType, params byte[] name) :
            this()
        {
            // Same assignments as the IEnumerable overload; params lets the name bytes be listed
            // inline or left out entirely.
            SequenceNumber = sequenceNumber;
            RemoteAddress = remoteAddress;
            DevClass = devClass;
            Rssi = rssi;
            LocalNameDataType = localNameDataType;
            this.Name.AddRange(name);
        }

        public byte SequenceNumber
        {
            get
            {
                return sequenceNumber;
            }

            set
            {
                // Assigning the current value returns early without notifying; the same pattern
                // holds for the other value properties below.
                if (value == SequenceNumber)
                    return;

                sequenceNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SequenceNumber"));
            }
        }

        public MacAddress RemoteAddress
        {
            get
            {
                return remoteAddress;
            }

            set
            {
                // An unchanged address returns early. Otherwise null throws, so the backing field
                // stays non-null.
                if (value == RemoteAddress)
                    return;
                else if (value == null)
                    throw new System.ArgumentNullException();

                remoteAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RemoteAddress"));
            }
        }

        public Utilities.UInt24 DevClass
        {
            get
            {
                return devClass;
            }

            set
            {
                // UInt24 is compared with ==, so only a value the operator treats as different
                // raises PropertyChanged.
                if (value == DevClass)
                    return;

                devClass = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DevClass"));
            }
        }

        /// <summary>
        /// Signal strength as a signed byte; the setter follows the same change-only notification
        /// rule.
        /// </summary>
        public sbyte Rssi
        {
            get
            {
                return rssi;
            }

            set
            {
                if (value == Rssi)
                    return;

                rssi = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rssi"));
            }
        }

        /// <summary>
        /// Any value is accepted here, including ones with no named enum member, as long as it
        /// differs from the current value.
        /// </summary>
        public AcmBtLocalNameType LocalNameDataType
        {
            get
            {
                return localNameDataType;
            }

            set
            {
                if (value == LocalNameDataType)
                    return;

                localNameDataType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LocalNameDataType"));
            }
        }

        /// <summary>
        /// Read-only and recomputed on each read from Name.Count; editing Name is the only way to
        /// change it.
        /// </summary>
        public byte NameLen
        {
            get
            {
                // The count is cast to byte because the wire field is one byte wide. For example,
                // a five-byte name gives 5.
                return (byte)Name.Count;    // Cast value to expected type to resolve ambiguity
            }
        }

        /// <summary>
        /// The getter returns the live list, so in-place edits change NameLen and the packed output
        /// without raising PropertyChanged.
        /// </summary>
        public IList<byte> Name
        {
            get
            {
                return name;
            }

            set
            {
                // Assigning the same instance is a no-op, and null throws, so Name is never null.
                if (value == Name) return;

                if (value == null)
                    throw new System.ArgumentNullException();

                name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// The classifier is fixed: assigning BtScanResultIndication is silently accepted, and any
        /// other value throws MetaStructureFrameworkOperationException.
        /// </summary>
        public override Messages.ACM.BluetoothManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                // The base value set in the constructor is the only stored classifier; this check
                // only guards against a change.
                if (value != BluetoothManagementLeaf.BtScanResultIndication)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtScanResultIndication");
                }
            }
        }

        /// <summary>
        /// Check for equality with other BluetoothManagementIndicationLeafAttributeBtScanResultIndication instance.
        /// </summary>
        /// <param name="other">Instance to compare this to.</param>
        /// <returns>True if this is equal to other, false otherwise.</returns>
        public virtual bool Equals(BluetoothManagementIndicationLeafAttributeBtScanResultIndication other)
        {
            // A null argument is never equal, so the field comparisons below can read other
            // safely.
            if (other == null) return false;

            // Every stored field takes part in the comparison, along with the base. Name is
            // compared by content with SequenceEqual, so distinct lists with equal bytes match.
            bool result = true
                && base.Equals(other)
                && SequenceNumber.Equals(other.SequenceNumber) && RemoteAddress.Equals(other.RemoteAddress) && DevClass.Equals(other.DevClass) && Rssi.Equals(other.Rssi) && LocalNameDataType.Equals(other.LocalNameDataType) && Name.SequenceEqual(other.Name)
            ;

            return result;
        }

        /// <summary>
        /// Check for equality with some other object value.
        /// </summary>
        /// <param name="other">BluetoothManagementIndicationLeafAttribute - null values are never equal.</param>
        /// <returns>True if this is equal to other.</returns>
        public override bool Equals(BluetoothManagementIndicationLeafAttribute other)
        {
            // Instances of this type or a subclass go on to the typed comparison; any other leaf
            // attribute type is unequal.
            if (other != null && typeof(BluetoothManagementIndicationLeafAttributeBtScanResultIndication).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((BluetoothManagementIndicationLeafAttributeBtScanResultIndication)other);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Layout after the base portion: sequence number, address, class, RSSI, name type, name
        /// length, then the name bytes. The unpack method depends on this exact order.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            // Each byte-typed field goes through the writer's byte overload as one byte.
            writer.Write(SequenceNumber);
            RemoteAddress.Pack(writer);
            // UInt24 writes itself, matching the three bytes counted in GetSpecificByteLength.
            DevClass.Pack(writer);
            writer.Write(Rssi);
            // The enum is narrowed to byte for its one-byte wire slot.
            writer.Write((byte)LocalNameDataType);
            // The length prefix comes before the bytes so that the reader knows how many name
            // bytes to take.
            writer.Write(NameLen);
            for (int i = 0; i < Name.Count; i++)
            {
                writer.Write(Name[i]);
            }
        }

        /// <summary>
        /// Create a new instance that is a copy of this one (including any nested values).
        /// </summary>
        /// <returns>A copy of this BluetoothManagementIndicationLeafAttributeBtScanResultIndication (no shared references).</returns>
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication CloneSpecific()
        {
            // The new instance already carries the correct classifier from its constructor, so
            // only the data fields are copied.
            BluetoothManagementIndicationLeafAttributeBtScanResultIndication clone = new BluetoothManagementIndicationLeafAttributeBtScanResultIndication();
            clone.SequenceNumber = SequenceNumber;
            clone.RemoteAddress = RemoteAddress.Clone();
            clone.DevClass = DevClass.Clone();
            clone.Rssi = Rssi;
            clone.LocalNameDataType = LocalNameDataType;
            // The clone gets a list from Clone() rather than this instance's list, so editing one
            // name list does not alter the other list object.
            clone.Name = Name.Clone();

            return clone;
        }

        /// <summary>
        /// Size of this leaf's own fields without the base. For example, a 3-byte name gives 1 + 6
        /// + 3 + 1 + 1 + 1 + 3 = 16.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            byteCount += 1;          // SequenceNumber
            byteCount += 6;          // RemoteAddress
            // Fixed at three bytes for the UInt24 class field.
            byteCount += 3;          // DevClass
            byteCount += 1;          // Rssi
            byteCount += 1;          // LocalNameDataType
            byteCount += 1;          // NameLen
            // Variable part: one byte per name element, the same count that NameLen reports.
            byteCount += Name.Count;          // Name
            return byteCount;
        }

        /// <summary>
        /// Forwards to GetByteLength, so the interface and the class report the same size.
        /// </summary>
        int IHasByteLength.IGetByteLength() { return GetByteLength(); }

        /// <summary>
        /// The base description comes first, then every field in wire order, including the derived
        /// Name Len.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Sequence Number", SequenceNumber, builder, indent);
            PrintField("Remote Address", RemoteAddress, builder, indent);
            PrintField("Dev Class", DevClass, builder, indent);
            PrintField("Rssi", Rssi, builder, indent);
            PrintField("Local Name Data Type", LocalNameDataType, builder, indent);
            PrintField("Name Len", NameLen, builder, indent);
            // The name is passed with FieldDisplayMode.Text, the same mode its descriptor reports,
            // rather than the default mode.
            PrintField("Name", Name, builder, indent, FieldDisplayMode.Text);
        }

        /// <summary>
        /// Each read sits in its own try block, so a failure is passed to the unpacker with the
        /// field name and stream, and reading goes on with the next field.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Collects the per-field failures; its Result is what this method returns.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // Every field that Pack writes is read back, whatever the sequence number.
            try { SequenceNumber = reader.ReadByte(); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "SequenceNumber", reader.BaseStream);
            }

            try { RemoteAddress.Unpack(reader); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "RemoteAddress", reader.BaseStream);
            }

            // Unlike RemoteAddress, which is unpacked in place, DevClass is assigned a new value
            // from StaticUnpack through the setter.
            try { DevClass = Utilities.UInt24.StaticUnpack(reader); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "DevClass", reader.BaseStream);
            }

            // Read as a signed byte to match the sbyte written by Pack.
            try { Rssi = reader.ReadSByte(); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Rssi", reader.BaseStream);
            }

            // The raw byte is cast to the enum without a range check, so values with no named
            // member are kept as they are.
            try { LocalNameDataType = (AcmBtLocalNameType)reader.ReadByte(); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "LocalNameDataType", reader.BaseStream);
            }

            // Stays 0 if the length read fails, so the name loop below then reads no bytes.
            byte nameLen = 0;
            try { nameLen = reader.ReadByte(); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "NameLen", reader.BaseStream);
            }

            try
            {
                // Clearing first drops any earlier name bytes, so repeated unpacks do not append
                // to an old name.
                Name.Clear();
                // Reads exactly nameLen bytes; for example, a length of 4 takes the next four
                // bytes. A short stream throws inside the loop, and that is reported under Name.
                while (Name.Count < nameLen)
                {
                    byte nameInst = reader.ReadByte();
                    Name.Add(nameInst);
                }
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Name", reader.BaseStream);
            }

            // The fields read before a failure keep their new values, and the ones after it are
            // still attempted, so the object can hold a mix of new and old values.
            return unpacker.Result;
        }

        /// <summary>
        /// Create a new instance that is a copy of this one (including any nested values).
        /// </summary>
        /// <returns>A copy of this BluetoothManagementIndicationLeafAttributeBtScanResultIndication (no shared references).</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the type with the framework under its type name and a spaced display name.
    /// </summary>
    internal class _BluetoothManagementIndicationLeafAttributeBtScanResultIndication_Descriptor : StructureDescriptor<BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public _BluetoothManagementIndicationLeafAttributeBtScanResultIndication_Descriptor()
            : base("BluetoothManagementIndicationLeafAttributeBtScanResultIndication", "Bluetooth Management Indication Leaf Attribute Bt Scan Result Indication", "", null)
        { }

        /// <summary>
        /// Fields are returned in wire order, including the derived NameLen.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
			new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_SequenceNumberFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_RemoteAddressFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_DevClassFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_RssiFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_LocalNameDataTypeFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_NameLenFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_NameFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Get and set access to the sequence number; setting goes through the property, so only a
    /// change notifies.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtScanResultIndication_SequenceNumberFieldDescriptor : FieldDescriptor<byte, BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication_SequenceNumberFieldDescriptor()
            : base("SequenceNumber", "Sequence Number", "")
        {
        }

        public override byte GetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent)
        {
            return parent.SequenceNumber;
        }

        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent, byte value)
        {
            parent.SequenceNumber = value;
        }
    }

    /// <summary>
    /// Setting goes through the property, so a null address throws.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtScanResultIndication_RemoteAddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication_RemoteAddressFieldDescriptor()
            : base("RemoteAddress", "Remote Address", "")
        {
        }

        public override MacAddress GetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent)
        {
            return parent.RemoteAddress;
        }

        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent, MacAddress value)
        {
            parent.RemoteAddress = value;
        }
    }


    /// <summary>
    /// Accesses the three-byte device class through the property.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtScanResultIndication_DevClassFieldDescriptor : FieldDescriptor<Utilities.UInt24, BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication_DevClassFieldDescriptor()
            : base("DevClass", "Dev Class", "")
        {
        }

        public override Utilities.UInt24 GetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent)
        {
            return parent.DevClass;
        }

        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent, Utilities.UInt24 value)
        {
            parent.DevClass = value;
        }
    }


    /// <summary>
    /// Accesses the signed strength value; any sbyte is accepted.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtScanResultIndication_RssiFieldDescriptor : FieldDescriptor<sbyte, BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication_RssiFieldDescriptor()
            : base("Rssi", "Rssi", "")
        {
        }

        public override sbyte GetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent)
        {
            return parent.Rssi;
        }

        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent, sbyte value)
        {
            parent.Rssi = value;
        }
    }


    /// <summary>
    /// Accesses the name type; any enum value passes through the setter unchecked.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtScanResultIndication_LocalNameDataTypeFieldDescriptor : FieldDescriptor<AcmBtLocalNameType, BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication_LocalNameDataTypeFieldDescriptor()
            : base("LocalNameDataType", "Local Name Data Type", "")
        {
        }

        public override AcmBtLocalNameType GetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent)
        {
            return parent.LocalNameDataType;
        }

        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent, AcmBtLocalNameType value)
        {
            parent.LocalNameDataType = value;
        }
    }


    /// <summary>
    /// Exposes the derived name length to the framework.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtScanResultIndication_NameLenFieldDescriptor : FieldDescriptor<byte, BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication_NameLenFieldDescriptor()
            : base("NameLen", "Name Len", "")
        {
        }

        /// <summary>
        /// Not settable, because the value always follows Name.Count and the class has no setter
        /// for it.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent)
        {
            return parent.NameLen;
        }
    }


    /// <summary>
    /// Accesses the name bytes as a list field.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtScanResultIndication_NameFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothManagementIndicationLeafAttributeBtScanResultIndication>
    {
        public BluetoothManagementIndicationLeafAttributeBtScanResultIndication_NameFieldDescriptor()
            : base("Name", "Name", "")
        {
        }

        /// <summary>
        /// Text mode, consistent with how WriteDescription prints the name.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Text; } }

        public override IListFieldInfo GetListInfo()
        {
            // The list info is built with the NameLen descriptor, pairing the name list with its
            // one-byte count field.
            return new ListFieldInfo<byte>(null, null, new BluetoothManagementIndicationLeafAttributeBtScanResultIndication_NameLenFieldDescriptor());
        }

        public override IList<byte> GetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent)
        {
            return parent.Name;
        }

        /// <summary>
        /// Replaces the whole list through the property: null throws, and the same instance changes
        /// nothing.
        /// </summary>
        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtScanResultIndication parent, IList<byte> value)
        {
            parent.Name = value;
        }
    }

}
