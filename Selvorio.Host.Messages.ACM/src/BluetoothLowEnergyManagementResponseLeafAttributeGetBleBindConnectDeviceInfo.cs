/*
 * Models one response attribute that reports four bound Bluetooth Low Energy device slots, each
 * made of a one-byte id, a fixed 32-byte SSID list, a MacAddress and a one-byte connect type. Pack
 * writes the base attribute and then slots 1 to 4 in order, and UnpackClassifiedFields reads them
 * back in that same order, so the wire layout, both methods and the 160-byte length in
 * GetSpecificByteLength must change together. Property setters check their input and raise
 * PropertyChanged only when the value actually changes. The descriptor classes after the main type
 * expose each field by name, getting and setting it through the public properties so the same
 * checks apply. The default constructor fixes Leaf to GetBleBindConnectDeviceInfo, and the Leaf
 * override refuses any other value afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


using System.ComponentModel;
using System.Collections;

using Utilities;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
    // BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo class
    public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>, IHasByteLength
    {
        // Fields
        private byte ble1Id;
        /// <summary>
        /// Each SSID field holds a list whose count the setter requires to be exactly 32, so every
        /// slot packs and unpacks a constant 32 bytes.
        /// </summary>
        private IList<byte> ble1Ssid;
        /// <summary>
        /// The MacAddress fields are never null after construction, because the constructor creates
        /// them and the setter rejects null.
        /// </summary>
        private MacAddress ble1Mac;
        /// <summary>
        /// Connect type is stored as a raw byte; this class gives its values no meaning and neither
        /// validates nor translates them.
        /// </summary>
        private byte ble1ConnectType;
        /// <summary>
        /// Slots 2, 3 and 4 repeat slot 1's id, SSID, MAC and connect-type layout, and are always
        /// packed after it in numeric order.
        /// </summary>
        private byte ble2Id;
        private IList<byte> ble2Ssid;
        private MacAddress ble2Mac;
        private byte ble2ConnectType;
        private byte ble3Id;
        private IList<byte> ble3Ssid;
        private MacAddress ble3Mac;
        private byte ble3ConnectType;
        private byte ble4Id;
        private IList<byte> ble4Ssid;
        private MacAddress ble4Mac;
        private byte ble4ConnectType;
        
        // Constructors
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo()
            : base()
        {
            // Fields are assigned directly here rather than through the properties, so building a
            // default instance raises no PropertyChanged events.
            this.ble1Id = (byte)0;
            // The BoundedList is created with 32 as both arguments, giving a list that already
            // holds 32 byte elements (zeros by default), which is what the SSID setter's count
            // check and the fixed-length pack loop rely on.
            this.ble1Ssid = (IList<byte>)new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 32, 32);
            // A fresh MacAddress per slot keeps the four slots from sharing one instance, so
            // unpacking into one MAC never changes another.
            this.ble1Mac = new MacAddress();
            this.ble1ConnectType = (byte)0;
            this.ble2Id = (byte)0;
            this.ble2Ssid = (IList<byte>)new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 32, 32);
            this.ble2Mac = new MacAddress();
            this.ble2ConnectType = (byte)0;
            this.ble3Id = (byte)0;
            this.ble3Ssid = (IList<byte>)new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 32, 32);
            this.ble3Mac = new MacAddress();
            this.ble3ConnectType = (byte)0;
            this.ble4Id = (byte)0;
            this.ble4Ssid = (IList<byte>)new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 32, 32);
            this.ble4Mac = new MacAddress();
            this.ble4ConnectType = (byte)0;
            // Writing base.Leaf calls the base implementation directly and skips this class's
            // override, so the classifier is stored once here; after this the override only
            // accepts the same value.
            base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo;
        }
        /// <summary>
        /// Chains to the default constructor first, so every list and MacAddress already exists
        /// before the supplied values are applied.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo(byte ble1Id, IEnumerable<byte> ble1Ssid, MacAddress ble1Mac, byte ble1ConnectType, byte ble2Id, IEnumerable<byte> ble2Ssid, MacAddress ble2Mac, byte ble2ConnectType, byte ble3Id, IEnumerable<byte> ble3Ssid, MacAddress ble3Mac, byte ble3ConnectType, byte ble4Id, IEnumerable<byte> ble4Ssid, MacAddress ble4Mac, byte ble4ConnectType)
            : this()
        {
            // Byte and MacAddress values go through the property setters, so a null MacAddress
            // throws ArgumentNullException and any changed value raises PropertyChanged.
            this.Ble1Id = ble1Id;
            // The SSID is loaded with SetEntries into the existing 32-element list instead of
            // replacing the list, so its bounded size is kept rather than passing through the
            // setter's count check.
            this.Ble1Ssid.SetEntries(ble1Ssid);
            this.Ble1Mac = ble1Mac;
            this.Ble1ConnectType = ble1ConnectType;
            this.Ble2Id = ble2Id;
            this.Ble2Ssid.SetEntries(ble2Ssid);
            this.Ble2Mac = ble2Mac;
            this.Ble2ConnectType = ble2ConnectType;
            this.Ble3Id = ble3Id;
            this.Ble3Ssid.SetEntries(ble3Ssid);
            this.Ble3Mac = ble3Mac;
            this.Ble3ConnectType = ble3ConnectType;
            this.Ble4Id = ble4Id;
            this.Ble4Ssid.SetEntries(ble4Ssid);
            this.Ble4Mac = ble4Mac;
            this.Ble4ConnectType = ble4ConnectType;
        }
        
        /// <summary>
        /// Id of the first slot; the setter compares old and new values so assigning an unchanged
        /// byte is a no-op with no event.
        /// </summary>
        public byte Ble1Id
        {
            get
            {
                return this.ble1Id;
            }
            set
            {
                if (value != this.Ble1Id)
                {
                    this.ble1Id = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble1Id"));
                }
            }
        }
        /// <summary>
        /// Exposes the live list itself, so a caller can change individual bytes through the getter
        /// without any PropertyChanged event being raised.
        /// </summary>
        public IList<byte> Ble1Ssid
        {
            get
            {
                return this.ble1Ssid;
            }
            set
            {
                // For an IList this != is a reference comparison: assigning the same list instance
                // does nothing, while a different list with identical contents is still validated
                // and stored.
                if (value != this.Ble1Ssid)
                {
                    // Null is rejected only after the inequality test, so as long as the current
                    // list is non-null, a null assignment always reaches this throw.
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    // Keeps the fixed-size invariant: a list of 31 or 33 bytes would shift every
                    // later field in Pack, so anything but exactly 32 entries is refused before
                    // being stored.
                    if (value.Count != 32)
                    {
                        throw new ArgumentException("List count must be fixed size of 32");
                    }
                    // The caller's list is stored by reference, so later edits through the
                    // caller's own reference change this attribute too.
                    this.ble1Ssid = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble1Ssid"));
                }
            }
        }
        /// <summary>
        /// MAC address of slot 1, packed by its own Pack method; the setter forbids null so Pack
        /// and Unpack can call it unconditionally.
        /// </summary>
        public MacAddress Ble1Mac
        {
            get
            {
                return this.ble1Mac;
            }
            set
            {
                // Uses MacAddress's != operator; whether this compares contents or references
                // depends on MacAddress, which decides when an assignment raises PropertyChanged.
                if (value != this.Ble1Mac)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    this.ble1Mac = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble1Mac"));
                }
            }
        }
        /// <summary>
        /// Connect type of slot 1, written as a single byte directly after the MAC in Pack.
        /// </summary>
        public byte Ble1ConnectType
        {
            get
            {
                return this.ble1ConnectType;
            }
            set
            {
                if (value != this.Ble1ConnectType)
                {
                    this.ble1ConnectType = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble1ConnectType"));
                }
            }
        }
        /// <summary>
        /// Slot 2 id, packed right after slot 1's connect type; behaves exactly like Ble1Id.
        /// </summary>
        public byte Ble2Id
        {
            get
            {
                return this.ble2Id;
            }
            set
            {
                if (value != this.Ble2Id)
                {
                    this.ble2Id = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble2Id"));
                }
            }
        }
        /// <summary>
        /// Slot 2 SSID, with the same non-null and exactly-32-entries rules as Ble1Ssid.
        /// </summary>
        public IList<byte> Ble2Ssid
        {
            get
            {
                return this.ble2Ssid;
            }
            set
            {
                if (value != this.Ble2Ssid)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    if (value.Count != 32)
                    {
                        throw new ArgumentException("List count must be fixed size of 32");
                    }
                    this.ble2Ssid = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble2Ssid"));
                }
            }
        }
        /// <summary>
        /// Slot 2 MAC, with the same non-null rule and change check as Ble1Mac.
        /// </summary>
        public MacAddress Ble2Mac
        {
            get
            {
                return this.ble2Mac;
            }
            set
            {
                if (value != this.Ble2Mac)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    this.ble2Mac = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble2Mac"));
                }
            }
        }
        public byte Ble2ConnectType
        {
            get
            {
                return this.ble2ConnectType;
            }
            set
            {
                if (value != this.Ble2ConnectType)
                {
                    this.ble2ConnectType = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble2ConnectType"));
                }
            }
        }
        /// <summary>
        /// Slot 3 id, packed after all of slot 2's fields.
        /// </summary>
        public byte Ble3Id
        {
            get
            {
                return this.ble3Id;
            }
            set
            {
                if (value != this.Ble3Id)
                {
                    this.ble3Id = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble3Id"));
                }
            }
        }
        /// <summary>
        /// Slot 3 SSID, same rules as the other SSID properties: reference change check, non-null,
        /// count 32.
        /// </summary>
        public IList<byte> Ble3Ssid
        {
            get
            {
                return this.ble3Ssid;
            }
            set
            {
                if (value != this.Ble3Ssid)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    if (value.Count != 32)
                    {
                        throw new ArgumentException("List count must be fixed size of 32");
                    }
                    this.ble3Ssid = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble3Ssid"));
                }
            }
        }
        public MacAddress Ble3Mac
        {
            get
            {
                return this.ble3Mac;
            }
            set
            {
                if (value != this.Ble3Mac)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    this.ble3Mac = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble3Mac"));
                }
            }
        }
        public byte Ble3ConnectType
        {
            get
            {
                return this.ble3ConnectType;
            }
            set
            {
                if (value != this.Ble3ConnectType)
                {
                    this.ble3ConnectType = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble3ConnectType"));
                }
            }
        }
        /// <summary>
        /// Slot 4 id, the first field of the last slot in the packed layout.
        /// </summary>
        public byte Ble4Id
        {
            get
            {
                return this.ble4Id;
            }
            set
            {
                if (value != this.Ble4Id)
                {
                    this.ble4Id = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble4Id"));
                }
            }
        }
        public IList<byte> Ble4Ssid
        {
            get
            {
                return this.ble4Ssid;
            }
            set
            {
                if (value != this.Ble4Ssid)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    if (value.Count != 32)
                    {
                        throw new ArgumentException("List count must be fixed size of 32");
                    }
                    this.ble4Ssid = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble4Ssid"));
                }
            }
        }
        public MacAddress Ble4Mac
        {
            get
            {
                return this.ble4Mac;
            }
            set
            {
                if (value != this.Ble4Mac)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    this.ble4Mac = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble4Mac"));
                }
            }
        }
        /// <summary>
        /// Slot 4 connect type, the last byte this class packs and unpacks.
        /// </summary>
        public byte Ble4ConnectType
        {
            get
            {
                return this.ble4ConnectType;
            }
            set
            {
                if (value != this.Ble4ConnectType)
                {
                    this.ble4ConnectType = value;
                    base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Ble4ConnectType"));
                }
            }
        }
        
        /// <summary>
        /// Pins the classifier: reading returns the base value, and writing is allowed only when it
        /// repeats GetBleBindConnectDeviceInfo.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // The setter never stores anything; an equal value is silently accepted and any other
            // value throws, so code that sets Leaf generically cannot retype this attribute.
            set
            {
                if (value != BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleBindConnectDeviceInfo");
                }
            }
        }
        
        /// <summary>
        /// Structural equality: compares the base attribute first and then every field of all four
        /// slots, stopping at the first difference because of the short-circuit chain.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo other)
        {
            if (other == null)
            {
                return false;
            }
            // SSIDs are compared with SequenceEqual, byte by byte, so two attributes holding
            // different list instances with the same 32 bytes are equal; ids and connect types use
            // byte equality, and MACs use MacAddress.Equals.
            return base.Equals((BluetoothLowEnergyManagementResponseLeafAttribute)other) && this.Ble1Id.Equals(other.Ble1Id) && this.Ble1Ssid.SequenceEqual(other.Ble1Ssid) && this.Ble1Mac.Equals(other.Ble1Mac) && this.Ble1ConnectType.Equals(other.Ble1ConnectType) && this.Ble2Id.Equals(other.Ble2Id) && this.Ble2Ssid.SequenceEqual(other.Ble2Ssid) && this.Ble2Mac.Equals(other.Ble2Mac) && this.Ble2ConnectType.Equals(other.Ble2ConnectType) && this.Ble3Id.Equals(other.Ble3Id) && this.Ble3Ssid.SequenceEqual(other.Ble3Ssid) && this.Ble3Mac.Equals(other.Ble3Mac) && this.Ble3ConnectType.Equals(other.Ble3ConnectType) && this.Ble4Id.Equals(other.Ble4Id) && this.Ble4Ssid.SequenceEqual(other.Ble4Ssid) && this.Ble4Mac.Equals(other.Ble4Mac) && this.Ble4ConnectType.Equals(other.Ble4ConnectType);
        }
        /// <summary>
        /// Base-typed overload so equality also works when callers hold the base attribute type; it
        /// routes to the typed overload above.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom accepts this exact type or any subclass of it; any other leaf
            // attribute, or null, compares unequal without reading fields.
            if (other != null && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo)other);
            }
            return false;
        }
        
        /// <summary>
        /// Serializes the base attribute and then the four slots; the order here is the wire format
        /// and must mirror UnpackClassifiedFields exactly.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base fields, which include the leaf classifier, are written first so a reader can
            // identify this attribute before the slot data.
            base.Pack(writer);
            writer.Write(this.Ble1Id);
            // Loops over the list's Count rather than a constant; because the setter and
            // constructor keep Count at 32, each SSID emits exactly 32 bytes.
            for (int i = 0; i < this.Ble1Ssid.Count; i++)
            {
                writer.Write(this.Ble1Ssid[i]);
            }
            // The MAC serializes itself through its own Pack with the same writer, continuing at
            // the current position.
            this.Ble1Mac.Pack(writer);
            writer.Write(this.Ble1ConnectType);
            writer.Write(this.Ble2Id);
            for (int i = 0; i < this.Ble2Ssid.Count; i++)
            {
                writer.Write(this.Ble2Ssid[i]);
            }
            this.Ble2Mac.Pack(writer);
            writer.Write(this.Ble2ConnectType);
            writer.Write(this.Ble3Id);
            for (int i = 0; i < this.Ble3Ssid.Count; i++)
            {
                writer.Write(this.Ble3Ssid[i]);
            }
            this.Ble3Mac.Pack(writer);
            writer.Write(this.Ble3ConnectType);
            writer.Write(this.Ble4Id);
            for (int i = 0; i < this.Ble4Ssid.Count; i++)
            {
                writer.Write(this.Ble4Ssid[i]);
            }
            this.Ble4Mac.Pack(writer);
            writer.Write(this.Ble4ConnectType);
        }
        
        #region Cloning Methods
        /// <summary>
        /// Builds a new default instance and copies every slot through the property setters,
        /// cloning lists and MACs so the copy shares no mutable object with this one.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo CloneSpecific()
        {
            // Starting from the default constructor supplies fresh lists and MacAddresses and sets
            // the leaf classifier in the new object.
            BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo result = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo();
            result.Ble1Id = this.Ble1Id;
            // The cloned list passes through the setter, so the copy is checked again for non-null
            // and a count of 32.
            result.Ble1Ssid = this.Ble1Ssid.Clone();
            result.Ble1Mac = this.Ble1Mac.Clone();
            result.Ble1ConnectType = this.Ble1ConnectType;
            result.Ble2Id = this.Ble2Id;
            result.Ble2Ssid = this.Ble2Ssid.Clone();
            result.Ble2Mac = this.Ble2Mac.Clone();
            result.Ble2ConnectType = this.Ble2ConnectType;
            result.Ble3Id = this.Ble3Id;
            result.Ble3Ssid = this.Ble3Ssid.Clone();
            result.Ble3Mac = this.Ble3Mac.Clone();
            result.Ble3ConnectType = this.Ble3ConnectType;
            result.Ble4Id = this.Ble4Id;
            result.Ble4Ssid = this.Ble4Ssid.Clone();
            result.Ble4Mac = this.Ble4Mac.Clone();
            result.Ble4ConnectType = this.Ble4ConnectType;
            return result;
        }
        #endregion Cloning Methods
        
        /// <summary>
        /// Size of this attribute's own fields, without the base part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // Derived from the layout: each slot is 1 id byte + 32 SSID bytes + the MAC + 1
            // connect-type byte, and 4 slots × 40 bytes = 160, which leaves 6 bytes per
            // MacAddress; changing any field width means changing this number.
            return 160;
        }
        
        /// <summary>
        /// Explicit interface implementation that forwards to GetByteLength, so code holding only
        /// IHasByteLength gets the same length as the class's own byte-length method.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        /// <summary>
        /// Appends a readable dump for logging or display: base fields first, then each slot field
        /// with a spaced label, all in String display mode.
        /// </summary>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            // Calling base first keeps the description in the same order as the packed bytes, with
            // the shared header ahead of the slots.
            base.WriteDescription(builder, indent);
            PrintField("Ble1 ID", this.Ble1Id, builder, indent, FieldDisplayMode.String);
            PrintField("Ble1 Ssid", this.Ble1Ssid, builder, indent, FieldDisplayMode.String);
            PrintField("Ble1 Mac", this.Ble1Mac, builder, indent, FieldDisplayMode.String);
            PrintField("Ble1 Connect Type", this.Ble1ConnectType, builder, indent, FieldDisplayMode.String);
            PrintField("Ble2 ID", this.Ble2Id, builder, indent, FieldDisplayMode.String);
            PrintField("Ble2 Ssid", this.Ble2Ssid, builder, indent, FieldDisplayMode.String);
            PrintField("Ble2 Mac", this.Ble2Mac, builder, indent, FieldDisplayMode.String);
            PrintField("Ble2 Connect Type", this.Ble2ConnectType, builder, indent, FieldDisplayMode.String);
            PrintField("Ble3 ID", this.Ble3Id, builder, indent, FieldDisplayMode.String);
            PrintField("Ble3 Ssid", this.Ble3Ssid, builder, indent, FieldDisplayMode.String);
            PrintField("Ble3 Mac", this.Ble3Mac, builder, indent, FieldDisplayMode.String);
            PrintField("Ble3 Connect Type", this.Ble3ConnectType, builder, indent, FieldDisplayMode.String);
            PrintField("Ble4 ID", this.Ble4Id, builder, indent, FieldDisplayMode.String);
            PrintField("Ble4 Ssid", this.Ble4Ssid, builder, indent, FieldDisplayMode.String);
            PrintField("Ble4 Mac", this.Ble4Mac, builder, indent, FieldDisplayMode.String);
            PrintField("Ble4 Connect Type", this.Ble4ConnectType, builder, indent, FieldDisplayMode.String);
        }
        
        /// <summary>
        /// Reads the slot fields in the same order Pack writes them; the base class handles the
        /// shared header and calls this for the classified part.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // The Unpacker collects how each field's read went and produces the
            // ValidatedUnpackResult returned at the end.
            Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            // Each field is read in its own try block so an exception is handed to HandleException
            // tagged with that field's name and the stream; whether reading then goes on to the
            // next field depends on HandleException.
            try
            {
                // Assigning through the property raises PropertyChanged whenever the unpacked id
                // differs from the current one.
                this.Ble1Id = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Id", reader.BaseStream);
            }
            try
            {
                // Reads into the existing 32-element list in place, one byte per index; if the
                // stream ends partway, earlier indexes already hold new bytes and later ones keep
                // their old values.
                for (int i = 0; i < this.Ble1Ssid.Count; i++)
                {
                    // The indexer write replaces a byte without the SSID setter, so no
                    // PropertyChanged event is raised for SSID changes during unpacking.
                    this.Ble1Ssid[i] = reader.ReadByte();
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Ssid", reader.BaseStream);
            }
            try
            {
                // The existing MacAddress reads itself from the stream, so its instance stays the
                // same and only its contents change.
                this.Ble1Mac.Unpack(reader);
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Mac", reader.BaseStream);
            }
            try
            {
                this.Ble1ConnectType = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1ConnectType", reader.BaseStream);
            }
            try
            {
                this.Ble2Id = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Id", reader.BaseStream);
            }
            try
            {
                for (int i = 0; i < this.Ble2Ssid.Count; i++)
                {
                    this.Ble2Ssid[i] = reader.ReadByte();
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Ssid", reader.BaseStream);
            }
            try
            {
                this.Ble2Mac.Unpack(reader);
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Mac", reader.BaseStream);
            }
            try
            {
                this.Ble2ConnectType = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2ConnectType", reader.BaseStream);
            }
            try
            {
                this.Ble3Id = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Id", reader.BaseStream);
            }
            try
            {
                for (int i = 0; i < this.Ble3Ssid.Count; i++)
                {
                    this.Ble3Ssid[i] = reader.ReadByte();
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Ssid", reader.BaseStream);
            }
            try
            {
                this.Ble3Mac.Unpack(reader);
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Mac", reader.BaseStream);
            }
            try
            {
                this.Ble3ConnectType = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3ConnectType", reader.BaseStream);
            }
            try
            {
                this.Ble4Id = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Id", reader.BaseStream);
            }
            try
            {
                for (int i = 0; i < this.Ble4Ssid.Count; i++)
                {
                    this.Ble4Ssid[i] = reader.ReadByte();
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Ssid", reader.BaseStream);
            }
            try
            {
                this.Ble4Mac.Unpack(reader);
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Mac", reader.BaseStream);
            }
            try
            {
                this.Ble4ConnectType = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4ConnectType", reader.BaseStream);
            }
            
            // The result comes from whatever HandleException recorded across all sixteen field
            // reads.
            return unpacker.Result;
        }
        
        /// <summary>
        /// Object-level clone from the base contract; it returns the typed deep copy from
        /// CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    #region Descriptor Types
    /// <summary>
    /// Metadata describing this attribute for generic tooling: a name, a display name, an empty
    /// description and no length field.
    /// </summary>
    internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
    {
        /// <summary>
        /// The null ILengthFieldInfo fits a fixed-size structure, whose length comes from
        /// GetSpecificByteLength rather than from a length field in the data.
        /// </summary>
        public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo", "Bluetooth Low Energy Management Response Leaf Attribute Get Ble Bind Connect Device info", "", (ILengthFieldInfo)null)
        {
        }
        /// <summary>
        /// Lists the field descriptors in the same order Pack and UnpackClassifiedFields use, from
        /// slot 1 id through slot 4 connect type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns a new array on each call, so callers may keep or change it without affecting
            // other callers.
            return new IFieldDescriptor[]
               {
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1IdFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1SsidFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1MacFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1ConnectTypeFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2IdFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2SsidFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2MacFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2ConnectTypeFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3IdFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3SsidFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3MacFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3ConnectTypeFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4IdFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4SsidFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4MacFieldDescriptor(),
                       new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4ConnectTypeFieldDescriptor()
               };
        }
    }
    /// <summary>
    /// Descriptor for slot 1's id, giving generic code read and write access by name.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1IdFieldDescriptor()
            : base("Ble1Id", "Ble1 ID", "")
        {
        }
        /// <summary>
        /// Reads through the public property, so the descriptor always sees the current value.
        /// </summary>
        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
        {
            return parent.Ble1Id;
        }
        /// <summary>
        /// Writes through the property, so a changed value raises PropertyChanged just as a direct
        /// assignment would.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
        {
            parent.Ble1Id = value;
        }
    }
    /// <summary>
    /// Descriptor for slot 1's SSID list, which also reports the list's size limits.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1SsidFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1SsidFieldDescriptor()
            : base("Ble1Ssid", "Ble1 Ssid", "")
        {
        }
        /// <summary>
        /// Declares the list bounds so generic code knows this field always holds exactly 32 bytes.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are 32, the same values the BoundedList is built with and the setter
            // enforces; they must be changed together.
            return new ListFieldInfo<byte>(32, 32, (IFieldDescriptor)null, (object)null);
        }
        public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
        {
            return parent.Ble1Ssid;
        }
        /// <summary>
        /// Routed through the Ble1Ssid setter, so a null list or one without exactly 32 entries
        /// throws here too.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, IList<byte> value)
        {
            parent.Ble1Ssid = value;
        }
    }
    /// <summary>
    /// Descriptor for slot 1's MAC; setting null through it throws because the property setter
    /// rejects null.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1MacFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1MacFieldDescriptor()
            : base("Ble1Mac", "Ble1 Mac", "")
        {
        }
        public override MacAddress GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
        {
            return parent.Ble1Mac;
        }
        /// <summary>
        /// Assigns the MacAddress instance itself, so later edits to the passed object also show in
        /// this attribute.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, MacAddress value)
        {
            parent.Ble1Mac = value;
        }
    }
    /// <summary>
    /// Descriptor for slot 1's connect type, accessed as a raw byte.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1ConnectTypeFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble1ConnectTypeFieldDescriptor()
            : base("Ble1ConnectType", "Ble1 Connect Type", "")
        {
        }
        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
        {
            return parent.Ble1ConnectType;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
        {
            parent.Ble1ConnectType = value;
        }
    }
    /// <summary>
    /// Descriptor for slot 2's id, matching the slot 1 pattern.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2IdFieldDescriptor()
            : base("Ble2Id", "Ble2 ID", "")
        {
        }
        public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
        {
            return parent.Ble2Id;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
        {
            parent.Ble2Id = value;
        }
    }
    /// <summary>
    /// Descriptor for slot 2's SSID, with the same 32-entry bounds and setter rules as slot 1.
    /// </summary>
    internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2SsidFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2SsidFieldDescriptor()
            : base("Ble2Ssid", "Ble2 Ssid", "")
        {
        }
        /// <summary>
        /// Same fixed 32-to-32 bounds as every SSID list in this attribute.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(32, 32, (IFieldDescriptor)null, (object)null);
        }
        public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
        {
            return parent.Ble2Ssid;
        }
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, IList<byte> value)
        {
            parent.Ble2Ssid = value;
        }
    }
    #endregion Descriptor Types
}
