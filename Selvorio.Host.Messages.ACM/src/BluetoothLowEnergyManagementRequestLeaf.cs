/*
 * Defines the request payloads for a Bluetooth Low Energy management message, where a leaf
 * classifier value picks which concrete payload type is used. The classified descriptor maps each
 * classifier value to one concrete subtype, and per-field descriptors give generic get and set
 * access to each payload's properties. Each concrete subtype sets its classifier once in its
 * constructor and afterwards refuses any other value. Pack writes the base part and then the
 * subtype's own fields in a fixed order, and UnpackClassifiedFields reads those fields back in the
 * same order. GetSpecificByteLength must agree with the bytes that Pack writes after the base
 * part.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Describes the classified structure as a whole: one common field, the Leaf classifier, plus a
    /// table that ties each classifier value to the concrete request type that carries its payload.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttribute, BluetoothLowEnergyManagementLeaf>, ICanGetSubStructurees
    {
        /// <summary>
        /// Passes the type name, a readable display name, an empty description, null and a fresh
        /// Leaf field descriptor to the base.
        /// </summary>
        public _BluetoothLowEnergyManagementRequestLeafAttribute_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttribute", "Bluetooth Low Energy Management Request Leaf Attribute", "", null, new BluetoothLowEnergyManagementRequestLeafAttribute_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// The only common field is the Leaf classifier, because every concrete subtype carries it.
        /// Each call returns a new array.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            { 
                new BluetoothLowEnergyManagementRequestLeafAttribute_LeafFieldDescriptor() 
            };
        }

        /// <summary>
        /// Each call builds a new array. Every entry except the first pairs one concrete subtype
        /// with exactly one BluetoothLowEnergyManagementLeaf member. Adding a request kind means
        /// adding its subtype here with its matching enum member, or the descriptor cannot reach
        /// that subtype.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>> GetSubStructures()
        {
            // The Default subtype is registered without a classifier value, unlike every other
            // entry in this list.
            return new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>[]
            { 
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeDefault)),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleOn), BluetoothLowEnergyManagementLeaf.BleOn),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleOff), BluetoothLowEnergyManagementLeaf.BleOff),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress), BluetoothLowEnergyManagementLeaf.SetBleAddress),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress), BluetoothLowEnergyManagementLeaf.GetBleAddress),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower), BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower), BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower), BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionTxPower), BluetoothLowEnergyManagementLeaf.GetBleConnectionTxPower),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName), BluetoothLowEnergyManagementLeaf.SetAdvertisementName),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName), BluetoothLowEnergyManagementLeaf.GetAdvertisementName),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise), BluetoothLowEnergyManagementLeaf.EnableAdvertise),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise), BluetoothLowEnergyManagementLeaf.DisableAdvertise),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleSendData), BluetoothLowEnergyManagementLeaf.BleSendData),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect), BluetoothLowEnergyManagementLeaf.BleConnect),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect), BluetoothLowEnergyManagementLeaf.BleDisconnect),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan), BluetoothLowEnergyManagementLeaf.BleMasterScan),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus), BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet), BluetoothLowEnergyManagementLeaf.BleRoleGet),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet), BluetoothLowEnergyManagementLeaf.BleRoleSet),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting), BluetoothLowEnergyManagementLeaf.BleDefaultSetting),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleGetSlaveDeviceName), BluetoothLowEnergyManagementLeaf.BleGetSlaveDeviceName),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle), BluetoothLowEnergyManagementLeaf.BleSetDataByHandle),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover), BluetoothLowEnergyManagementLeaf.BleDiscover),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle), BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter), BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter), BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle), BluetoothLowEnergyManagementLeaf.SetBleHandle),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch), BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleHandle), BluetoothLowEnergyManagementLeaf.GetBleHandle),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch), BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter), BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter), BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan), BluetoothLowEnergyManagementLeaf.SetBleIDScan),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind), BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo), BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo)
            };
        }

        /// <summary>
        /// Serves the non-generic interface from the same list. This compiles only because
        /// IEnumerable&lt;T&gt; is covariant, so a sequence of
        /// SubStructureDescriptor&lt;BluetoothLowEnergyManagementLeaf&gt; is returned as a sequence
        /// of ISubStructureDescriptor.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
    }

    /// <summary>
    /// Generic accessor for the Leaf classifier, registered under the name "Leaf" with an empty
    /// description.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<BluetoothLowEnergyManagementLeaf, BluetoothLowEnergyManagementRequestLeafAttribute>
    {
        public BluetoothLowEnergyManagementRequestLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        public override BluetoothLowEnergyManagementLeaf GetValue(BluetoothLowEnergyManagementRequestLeafAttribute parent)
        {
            return parent.Leaf;
        }
        /// <summary>
        /// Writes through the Leaf property, not a field, so the subtype's override applies. On any
        /// concrete request type shown here, a value other than its own classifier throws
        /// MetaStructureFrameworkOperationException.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttribute parent, BluetoothLowEnergyManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }

    /// <summary>
    /// Payload for the BleConnect leaf: a MAC address followed by two single-byte values, address
    /// type and connection duration.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleConnect : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleConnect>, IHasByteLength
    {
        /// <summary>
        /// Sets base.Leaf directly because the overridden Leaf setter below never stores a value.
        /// Assigning this.Leaf here would leave the classifier unset. The address starts as a new
        /// MacAddress so it is never null.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleConnect()
        {
            address = new MacAddress();
            addresstype = 0;
            connectionDuration = 0;
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleConnect;
        }
        /// <summary>
        /// Chains to the default constructor first, so the classifier and defaults are in place
        /// before the property setters run. A setter raises PropertyChanged only when its argument
        /// differs from the default it replaces, for example a ConnectionDuration of 5 differing
        /// from 0.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleConnect(MacAddress address, byte addresstype, byte connectionDuration) : this()
        {
            Address = address;
            Addresstype = addresstype;
            ConnectionDuration = connectionDuration;
        }
        /// <summary>
        /// Never null after construction: the constructor assigns an instance and the setter
        /// rejects null.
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
                // Because the stored address is never null, a null value passes this inequality
                // test and then reaches the ArgumentNullException. A value equal to the current
                // one returns early with no event.
                if (value != this.Address)
                {
                    if (value == null) throw new ArgumentNullException();
                    this.address = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Address"));
                }
            }
        }

        /// <summary>
        /// Any byte value from 0 to 255 is accepted with no range check. Pack writes it as exactly
        /// one byte.
        /// </summary>
        private byte addresstype;
        public byte Addresstype
        {
            get
            {
                return this.addresstype;
            }
            set
            {
                if (value != this.Addresstype)
                {
                    this.addresstype = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Addresstype"));
                }
            }
        }

        /// <summary>
        /// Like Addresstype, this is stored and packed as one unchecked byte, and a change raises
        /// PropertyChanged with the name "ConnectionDuration".
        /// </summary>
        private byte connectionDuration;
        public byte ConnectionDuration
        {
            get
            {
                return this.connectionDuration;
            }
            set
            {
                if (value != this.ConnectionDuration)
                {
                    this.connectionDuration = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ConnectionDuration"));
                }
            }
        }

        /// <summary>
        /// Gets the Leaf type.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Setting the same value BleConnect does nothing, since nothing is stored here. Any
            // other value throws, which keeps the runtime type and the classifier in step.
            set
            {
                if (value != BluetoothLowEnergyManagementLeaf.BleConnect)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleConnect");
                }
            }
        }

        /// <summary>
        /// Returns false for null. Otherwise it requires the base parts to match, then compares
        /// Address, Addresstype and ConnectionDuration field by field, stopping at the first
        /// difference.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return base.Equals(other) && this.Address.Equals(other.Address) && this.Addresstype.Equals(other.Addresstype) && this.ConnectionDuration.Equals(other.ConnectionDuration);
        }

        /// <summary>
        /// Accepts an instance of this type or of any subclass and forwards it to the typed Equals.
        /// Any other request kind, or null, compares unequal.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            if ((object)other != null && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect).IsAssignableFrom(other.GetType())))
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleConnect)other);
            else
                return false;
        }

        /// <summary>
        /// Writes the base part first, then the address, the address type byte and the duration
        /// byte. UnpackClassifiedFields and GetSpecificByteLength rely on this exact order and
        /// size.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            this.Address.Pack(writer);
            writer.Write(this.Addresstype);
            writer.Write(this.ConnectionDuration);
        }

        /// <summary>
        /// Builds a fresh instance, so the constructor sets the classifier, and copies only the
        /// fields declared here. The address goes through MacAddress.Clone instead of sharing the
        /// reference.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleConnect CloneSpecific()
        {
            var retval = new BluetoothLowEnergyManagementRequestLeafAttributeBleConnect();
            retval.Address = this.Address.Clone();
            retval.Addresstype = this.Addresstype;
            retval.ConnectionDuration = this.ConnectionDuration;
            return retval;
        }

        /// <summary>
        /// Counts 6 bytes for the packed address plus one byte each for Addresstype and
        /// ConnectionDuration, so 6 + 1 + 1 = 8. The 6 is fixed here and is not asked of
        /// MacAddress, so it must match what MacAddress.Pack writes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var retval = 0;
            retval += 6;
            retval += sizeof(byte);
            retval += sizeof(byte);
            return retval;
        }

        /// <summary>
        /// Explicit interface route to the byte-length calculation, which includes
        /// GetSpecificByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        /// <summary>
        /// Appends the base description first, then one line per payload field. The labels shown,
        /// such as "AddressType", are display text and need not match the property names.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Address", Address, builder, indent, FieldDisplayMode.Type);
            PrintableBase.PrintField("AddressType", Addresstype, builder, indent, FieldDisplayMode.Type);
            PrintableBase.PrintField("Connection Duration", ConnectionDuration, builder, indent, FieldDisplayMode.Type);
        }

        /// <summary>
        /// Reads the fields that Pack writes after the base part, in the same order. Each read sits
        /// in its own try block, so a failure is recorded against that field's name and stream
        /// instead of propagating. The later reads are still attempted, and the collected outcome
        /// is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            try
            {
                this.Address.Unpack(reader);
            }
            catch (Exception ex)
            {
                // After a failed address read, the stream position may lie anywhere inside the
                // address bytes. The two byte reads that follow start from that position.
                unpacker.HandleException(ex, "Address", reader.BaseStream);
            }
            try
            {
                this.Addresstype = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Addresstype", reader.BaseStream);
            }
            try
            {
                this.ConnectionDuration = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "ConnectionDuration", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// The object-returning clone used by ICloneable-style callers forwards to CloneSpecific,
        /// so both paths give identical copies.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Lists the BleConnect payload fields for generic access, with the type name and a readable
    /// display name.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleConnect>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeBleConnect", "Bluetooth Low Energy Management Request Leaf Attribute Ble Connect", "")
        {
        }
        /// <summary>
        /// Field order matches the packed order: address, address type, connection duration. Each
        /// call creates new descriptor instances.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            { 
                new BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_AddressFieldDescriptor(),
                new BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_AddresstypeFieldDescriptor(),
                new BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_ConnectionDurationFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Generic accessor for the BleConnect address. SetValue uses the property setter, so passing
    /// null throws ArgumentNullException.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_AddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeBleConnect>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_AddressFieldDescriptor()
            : base("Address", "Address", "")
        {
        }
        public override MacAddress GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect parent)
        {
            return parent.Address;
        }
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect parent, MacAddress value)
        {
            parent.Address = value;
        }
    }

    /// <summary>
    /// Registered under the property name "Addresstype" but displayed as "AddressType". Values pass
    /// straight through the property, so a change raises PropertyChanged.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_AddresstypeFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeBleConnect>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_AddresstypeFieldDescriptor()
            : base("Addresstype", "AddressType", "")
        {
        }
        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect parent)
        {
            return parent.Addresstype;
        }
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect parent, byte value)
        {
            parent.Addresstype = value;
        }
    }

    /// <summary>
    /// Generic accessor for the single-byte connection duration of a BleConnect request.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_ConnectionDurationFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeBleConnect>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleConnect_ConnectionDurationFieldDescriptor()
            : base("ConnectionDuration", "Connection Duration", "")
        {
        }
        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect parent)
        {
            return parent.ConnectionDuration;
        }
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleConnect parent, byte value)
        {
            parent.ConnectionDuration = value;
        }
    }

    /// <summary>
    /// Payload for the BleDefaultSetting leaf, which has no fields of its own. Only the base part
    /// is packed, compared and described.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting>, IHasByteLength
    {
        /// <summary>
        /// As in the other subtypes, base.Leaf is assigned directly because the override's setter
        /// does not store values.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting()
        {
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleDefaultSetting;
        }
        /// <summary>
        /// Gets the Leaf type.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Accepts only BleDefaultSetting, as a no-op, and throws for any other classifier.
            set
            {
                if (value != BluetoothLowEnergyManagementLeaf.BleDefaultSetting)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleDefaultSetting");
                }
            }
        }

        /// <summary>
        /// With no fields of its own, equality reduces to the base comparison once null is ruled
        /// out.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return base.Equals(other);
        }

        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            if ((object)other != null && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting).IsAssignableFrom(other.GetType())))
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting)other);
            else
                return false;
        }

        /// <summary>
        /// Writes only the base part. Nothing follows it for this leaf.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting CloneSpecific()
        {
            var retval = new BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting();
            return retval;
        }

        /// <summary>
        /// Zero, because Pack writes nothing after the base part for this leaf.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var retval = 0;
            return retval;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// Reads nothing from the stream and returns the result of an Unpacker with no recorded
        /// failures.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Descriptor for the field-less default-setting request. GetFields returns an empty array.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting", "Bluetooth Low Energy Management Request Leaf Attribute Ble Default Setting", "")
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            { 
            };
        }
    }

    /// <summary>
    /// Payload for the BleDisconnect leaf: only a MAC address, packed after the base part.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect>, IHasByteLength
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect()
        {
            // Allocates an address so the non-null invariant holds, then fixes the classifier to
            // BleDisconnect through base.Leaf.
            address = new MacAddress();
            base.Leaf = BluetoothLowEnergyManagementLeaf.BleDisconnect;
        }
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect(MacAddress address) : this()
        {
            Address = address;
        }
        private MacAddress address;
        public MacAddress Address
        {
            get
            {
                return this.address;
            }
            // Same rule as in BleConnect: an unchanged value returns early, null is rejected, and
            // a real change raises PropertyChanged for "Address".
            set
            {
                if (value != this.Address)
                {
                    if (value == null) throw new ArgumentNullException();
                    this.address = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Address"));
                }
            }
        }

        /// <summary>
        /// Gets the Leaf type.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != BluetoothLowEnergyManagementLeaf.BleDisconnect)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleDisconnect");
                }
            }
        }

        /// <summary>
        /// Returns false for null. Otherwise both the base parts and the addresses must be equal.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return base.Equals(other) && this.Address.Equals(other.Address);
        }

        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            if ((object)other != null && (typeof(BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect).IsAssignableFrom(other.GetType())))
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect)other);
            else
                return false;
        }

        /// <summary>
        /// Writes the base part and then the address. The unpack step reads the address back in
        /// this same position.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            this.Address.Pack(writer);
        }

        public BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect CloneSpecific()
        {
            var retval = new BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect();
            retval.Address = this.Address.Clone();
            return retval;
        }

        /// <summary>
        /// Only the address contributes, counted as a fixed 6 bytes, the same assumption used for
        /// BleConnect.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var retval = 0;
            retval += 6;
            return retval;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Address", Address, builder, indent, FieldDisplayMode.Type);
        }

        /// <summary>
        /// The single address read is guarded so a failure is recorded under "Address" instead of
        /// thrown, and the collected result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            try
            {
                this.Address.Unpack(reader);
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Address", reader.BaseStream);
            }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Exposes the single Address field of a BleDisconnect request for generic access.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect_Descriptor()
            : base("BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect", "Bluetooth Low Energy Management Request Leaf Attribute Ble Disconnect", "")
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            { 
                new BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect_AddressFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Generic accessor for the disconnect address. Setting it goes through the property, so null
    /// throws and an equal value raises no event.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect_AddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect_AddressFieldDescriptor()
            : base("Address", "Address", "")
        {
        }
        public override MacAddress GetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect parent)
        {
            return parent.Address;
        }
        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect parent, MacAddress value)
        {
            parent.Address = value;
        }
    }
}
