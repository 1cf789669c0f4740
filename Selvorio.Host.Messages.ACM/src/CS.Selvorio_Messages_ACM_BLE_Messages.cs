/*
 * Defines two Bluetooth Low Energy management request leaf attributes, one for a BLE ID scan and
 * one for terminal parameters, plus descriptor classes that expose their fields and those of the
 * bind/unbind leaf by name to the MetaStructure framework. Each attribute class keeps its fields
 * behind change-notifying properties and pins its Leaf classifier in the constructor. Pack writes
 * the base part and then its own fields in a fixed order, and UnpackClassifiedFields reads them
 * back in that same order. The structure descriptors list field descriptors in wire order, and
 * each field descriptor reads or writes one property on a parent instance.
 */
namespace Selvorio.Host.Messages.ACM
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using Selvorio.MetaStructure.Framework;
    using Utilities;

    /// <summary>
    /// Exposes the Name byte list of the bind/unbind leaf to the framework, reading and writing it
    /// through the parent's Name property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_NameFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_NameFieldDescriptor() 
             : base("Name", "Slave device name", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both size arguments are 32, describing Name as a fixed-length 32-byte field.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }

        public override global::System.Collections.Generic.IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind parent)
        {
            return parent.Name;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind parent, global::System.Collections.Generic.IList<byte> value)
        {
            parent.Name = value;
        }
    }

    /// <summary>
    /// Exposes the bind/unbind leaf's BleMacAddress to the framework through the parent's property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_BleMacAddressFieldDescriptor : FieldDescriptor<Utilities.MacAddress, BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_BleMacAddressFieldDescriptor() 
             : base("BleMacAddress", "Ble Mac Address", "")
        {
        }

        public override Utilities.MacAddress GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind parent)
        {
            return parent.BleMacAddress;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind parent, Utilities.MacAddress value)
        {
            parent.BleMacAddress = value;
        }
    }

    /// <summary>
    /// Exposes the bind/unbind leaf's BindState to the framework through the parent's property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_BindStateFieldDescriptor : FieldDescriptor<BleBindMode, BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind_BindStateFieldDescriptor() 
             : base("BindState", "Bind State", "")
        {
        }

        public override BleBindMode GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind parent)
        {
            return parent.BindState;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind parent, BleBindMode value)
        {
            parent.BindState = value;
        }
    }

    /// <summary>
    /// Request leaf for a BLE ID scan: three one-byte fields written after the base attribute, with
    /// the classifier fixed to SetBleIDScan.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan>, IHasByteLength
    {
        /// <summary>
        /// Backing fields are written only through their properties after construction, so change
        /// notification fires for each real change.
        /// </summary>
        private BleScanMode scanMode;
        private byte scanDuration;
        private byte bleID;

        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan()
        {
            this.scanMode = default(BleScanMode);
            this.scanDuration = 0;
            this.bleID = 0;
            // Assigns through base.Leaf, which skips this class's Leaf override; that override
            // never stores a value, so this line is the only place the classifier is set for this
            // type.
            base.Leaf = Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleIDScan;
        }

        /// <summary>
        /// Runs the parameterless constructor first so Leaf is set, then assigns through the
        /// properties, raising change events for any value that differs from the zero defaults.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan(BleScanMode scanMode, byte scanDuration, byte bleID) :
            this()
        {
            this.ScanMode = scanMode;
            this.ScanDuration = scanDuration;
            this.BleID = bleID;
        }
        public BleScanMode ScanMode
        {
            get
            {
                return this.scanMode;
            }
            set
            {
                // Returns early on an equal value, so setting the same ScanMode again raises no
                // PropertyChanged event.
                if ((this.ScanMode == value))
                {
                    return;
                }
                this.scanMode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ScanMode"));
            }
        }

        public byte ScanDuration
        {
            get
            {
                return this.scanDuration;
            }
            set
            {
                // Same guard as ScanMode: no event when the byte is unchanged.
                if ((this.ScanDuration == value))
                {
                    return;
                }
                this.scanDuration = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ScanDuration"));
            }
        }

        public byte BleID
        {
            get
            {
                return this.bleID;
            }
            set
            {
                // Same guard: BleID raises PropertyChanged only when the value actually changes.
                if ((this.BleID == value))
                {
                    return;
                }
                this.bleID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("BleID"));
            }
        }

        public override Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning SetBleIDScan is accepted and does nothing; any other value throws, so
                // the classifier cannot be moved to another leaf type.
                if ((value != Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleIDScan))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleIDScan");
                }
            }
        }
        /// <summary>
        /// Equal only when the base part matches and all three fields match; null gives false.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan other)
        {
            if ((other == null))
            {
                return false;
            }
            return ((base.Equals(other) && this.ScanMode.Equals(other.ScanMode)) && this.ScanDuration.Equals(other.ScanDuration)) && this.BleID.Equals(other.BleID);
        }

        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // Accepts this type or any subclass at run time and defers to the typed Equals; any
            // other leaf type, or null, compares unequal.
            if (((other != null) 
                        && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan)(other)));
            }
            return false;
        }

        /// <summary>
        /// Wire order is base part, ScanMode, ScanDuration, BleID; UnpackClassifiedFields and the
        /// descriptor field list follow the same order.
        /// </summary>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // ScanMode goes out as a single byte.
            writer.Write(((byte)(this.ScanMode)));
            writer.Write(this.ScanDuration);
            writer.Write(this.BleID);
        }

        /// <summary>
        /// Builds a fresh instance, so Leaf comes from the constructor, then copies the three
        /// fields through their setters.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan CloneSpecific()
        {
            BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan messageobject = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan();
            messageobject.ScanMode = this.ScanMode;
            messageobject.ScanDuration = this.ScanDuration;
            messageobject.BleID = this.BleID;
            return messageobject;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte each for ScanMode, ScanDuration and BleID gives 3.
            return 3;
        }

        /// <summary>
        /// Explicit interface member that forwards to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        /// <summary>
        /// Adds this leaf's three fields after the base description, using the same indent.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Scan Mode", this.ScanMode, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Scan Duration", this.ScanDuration, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Ble ID", this.BleID, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Reads each field in its own try block, so a failure is reported through the unpacker
        /// under that field's name and reading moves on to the next field.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // The cast accepts any byte, including values that match no named BleScanMode
                // member.
                this.ScanMode = ((BleScanMode)(reader.ReadByte()));
            }
            catch (System.Exception ex)
            {
                // The stream is passed along with the field name so the unpacker can record where
                // reading stopped.
                unpacker.HandleException(ex, "ScanMode", reader.BaseStream);
            }
            try
            {
                this.ScanDuration = reader.ReadByte();
            }
            catch (System.Exception ex)
            {
                unpacker.HandleException(ex, "ScanDuration", reader.BaseStream);
            }
            try
            {
                this.BleID = reader.ReadByte();
            }
            catch (System.Exception ex)
            {
                unpacker.HandleException(ex, "BleID", reader.BaseStream);
            }
       
            // The returned result carries whatever the unpacker recorded from the three reads.
            return unpacker.Result;
        }

        /// <summary>
        /// Object-typed clone forwarding to CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Structure descriptor naming the scan leaf and listing its field descriptors for the
    /// framework.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_Descriptor() 
             : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan", "Bluetooth Low Energy Management Request Leaf Attribute Set BLE ID Scan", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
                    // Field order matches the order Pack writes: ScanMode, ScanDuration, BleID.
                    return  new IFieldDescriptor[] {
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_ScanModeFieldDescriptor(), 
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_ScanDurationFieldDescriptor(), 
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_BleIDFieldDescriptor()};
        }
    }

    /// <summary>
    /// Gets and sets ScanMode on a scan leaf, going through the property so change events still
    /// fire.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_ScanModeFieldDescriptor : FieldDescriptor<BleScanMode, BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_ScanModeFieldDescriptor() 
             : base("ScanMode", "Scan Mode", "")
        {
        }

        public override Selvorio.Host.Messages.ACM.BleScanMode GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan parent)
        {
            return parent.ScanMode;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan parent, Selvorio.Host.Messages.ACM.BleScanMode value)
        {
            parent.ScanMode = value;
        }
    }

    /// <summary>
    /// Gets and sets ScanDuration on a scan leaf through its property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_ScanDurationFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_ScanDurationFieldDescriptor() 
             : base("ScanDuration", "Scan Duration", "")
        {
        }

        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan parent)
        {
            return parent.ScanDuration;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan parent, byte value)
        {
            parent.ScanDuration = value;
        }
    }

    /// <summary>
    /// Gets and sets BleID on a scan leaf through its property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_BleIDFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan_BleIDFieldDescriptor() 
             : base("BleID", "Ble ID", "")
        {
        }

        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan parent)
        {
            return parent.BleID;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan parent, byte value)
        {
            parent.BleID = value;
        }
    }

    /// <summary>
    /// Request leaf for terminal parameters: a length byte and 32-byte device name, a length byte
    /// and 64-byte binding location, then a 32-bit connection interval, with the classifier fixed
    /// to SetBleTeminalParameter.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter>, IHasByteLength
    {
        /// <summary>
        /// Stored and written as given; nothing in this class checks it against the content of
        /// deviceName.
        /// </summary>
        private byte deviceNameLength;
        /// <summary>
        /// Always holds exactly 32 entries, set up in the constructor and enforced by the
        /// DeviceName setter.
        /// </summary>
        private IList<byte> deviceName;
        private byte bindingLocationLength;
        /// <summary>
        /// Always holds exactly 64 entries, enforced the same way by the BindingLocation setter.
        /// </summary>
        private IList<byte> bindingLocation;
        /// <summary>
        /// Written as four bytes by the writer's UInt32 overload.
        /// </summary>
        private uint connectionIntervalPeriod;

        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter()
        {
            this.deviceNameLength = 0;
            // The lists are created at full size here, so Pack and Unpack can index every element
            // without growing them.
            this.deviceName = new BoundedList<byte>(typeof(byte), 32, 32);
            this.bindingLocationLength = 0;
            this.bindingLocation = new BoundedList<byte>(typeof(byte), 64, 64);
            this.connectionIntervalPeriod = 0;
            // Sets the classifier through base.Leaf, bypassing the override that only validates
            // and never stores.
            base.Leaf = Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter;
        }

        /// <summary>
        /// Runs this() first so both fixed-size lists exist before entries are put into them.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter(byte deviceNameLength, IEnumerable<byte> deviceName, byte bindingLocationLength, IEnumerable<byte> bindingLocation, uint connectionIntervalPeriod) :
            this()
        {
            this.DeviceNameLength = deviceNameLength;
            // Passes the existing 32-entry list and the given sequence to ListOps.SetEntries
            // instead of assigning through the DeviceName setter, so the setter's null and count
            // checks are not run here.
            ListOps.SetEntries<byte>(this.DeviceName, deviceName);
            this.BindingLocationLength = bindingLocationLength;
            // Same approach for the 64-entry BindingLocation list.
            ListOps.SetEntries<byte>(this.BindingLocation, bindingLocation);
            this.ConnectionIntervalPeriod = connectionIntervalPeriod;
        }
        public byte DeviceNameLength
        {
            get
            {
                return this.deviceNameLength;
            }
            set
            {
                if ((this.DeviceNameLength == value))
                {
                    return;
                }
                this.deviceNameLength = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceNameLength"));
            }
        }

        public IList<byte> DeviceName
        {
            get
            {
                return this.deviceName;
            }
            set
            {
                // Compares references, so assigning the same list instance returns before the null
                // and count checks.
                if ((this.DeviceName == value))
                {
                    return;
                }
                // A null list throws, unless the current list is also null, which the constructor
                // never leaves it.
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                // Any list of a different size throws; for example, a 16-byte list is rejected and
                // the old list is kept.
                if ((value.Count != 32))
                {
                    throw new System.ArgumentException("List count must be fixed size of 32");
                }
                this.deviceName = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceName"));
            }
        }

        public byte BindingLocationLength
        {
            get
            {
                return this.bindingLocationLength;
            }
            set
            {
                if ((this.BindingLocationLength == value))
                {
                    return;
                }
                this.bindingLocationLength = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("BindingLocationLength"));
            }
        }

        public IList<byte> BindingLocation
        {
            get
            {
                return this.bindingLocation;
            }
            set
            {
                // Reference check first, as in DeviceName, so reassigning the same instance is a
                // no-op.
                if ((this.BindingLocation == value))
                {
                    return;
                }
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                // Any list whose count is not 64 throws before the field is replaced.
                if ((value.Count != 64))
                {
                    throw new System.ArgumentException("List count must be fixed size of 64");
                }
                this.bindingLocation = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("BindingLocation"));
            }
        }

        public uint ConnectionIntervalPeriod
        {
            get
            {
                return this.connectionIntervalPeriod;
            }
            set
            {
                if ((this.ConnectionIntervalPeriod == value))
                {
                    return;
                }
                this.connectionIntervalPeriod = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ConnectionIntervalPeriod"));
            }
        }

        public override Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Only SetBleTeminalParameter is accepted, and that case stores nothing; other
                // values throw.
                if ((value != Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleTeminalParameter");
                }
            }
        }
        /// <summary>
        /// Compares both lists element by element with SequenceEqual, so two separate lists holding
        /// the same bytes count as equal.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter other)
        {
            if ((other == null))
            {
                return false;
            }
            return (((((base.Equals(other) && this.DeviceNameLength.Equals(other.DeviceNameLength)) 
                        && System.Linq.Enumerable.SequenceEqual<byte>(this.DeviceName, other.DeviceName)) 
                        && this.BindingLocationLength.Equals(other.BindingLocationLength)) 
                        && System.Linq.Enumerable.SequenceEqual<byte>(this.BindingLocation, other.BindingLocation)) 
                        && this.ConnectionIntervalPeriod.Equals(other.ConnectionIntervalPeriod));
        }

        public override bool Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // Accepts this type or a subclass and defers to the typed Equals; everything else
            // compares unequal.
            if (((other != null) 
                        && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter)(other)));
            }
            return false;
        }

        /// <summary>
        /// Wire order: base part, name length, all 32 name bytes, location length, all 64 location
        /// bytes, then the interval.
        /// </summary>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.DeviceNameLength);
            // Writes every element of the list, whatever DeviceNameLength says, so the field
            // always takes 32 bytes on the wire.
            for (int i = 0; (i < this.DeviceName.Count); i = (i + 1))
            {
                writer.Write(this.DeviceName[i]);
            }
            writer.Write(this.BindingLocationLength);
            // Likewise writes all 64 location bytes regardless of BindingLocationLength.
            for (int i = 0; (i < this.BindingLocation.Count); i = (i + 1))
            {
                writer.Write(this.BindingLocation[i]);
            }
            // The interval's byte order is whatever the endian writer is set up for.
            writer.Write(this.ConnectionIntervalPeriod);
        }

        /// <summary>
        /// Copies each list with ListOps.Clone and assigns it through the setters, so the clone's
        /// lists still have to pass the 32 and 64 count checks.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter CloneSpecific()
        {
            BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter messageobject = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter();
            messageobject.DeviceNameLength = this.DeviceNameLength;
            messageobject.DeviceName = ListOps.Clone<byte>(this.DeviceName);
            messageobject.BindingLocationLength = this.BindingLocationLength;
            messageobject.BindingLocation = ListOps.Clone<byte>(this.BindingLocation);
            messageobject.ConnectionIntervalPeriod = this.ConnectionIntervalPeriod;
            return messageobject;
        }

        protected override int GetSpecificByteLength()
        {
            // 1 name length + 32 name + 1 location length + 64 location + 4 interval = 102 bytes
            // after the base part.
            return 102;
        }

        /// <summary>
        /// Explicit interface member forwarding to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        /// <summary>
        /// Appends the five fields after the base description in wire order.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Device name Length", this.DeviceNameLength, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Device name", this.DeviceName, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Binding locaiton and remarks length", this.BindingLocationLength, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Binding location and remarks", this.BindingLocation, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Connection Interval period", this.ConnectionIntervalPeriod, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Each field is read in its own try block, so one failing read is reported under its name
        /// and the remaining fields are still attempted.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // The length byte is taken as read; the name bytes that follow are read in full no
                // matter what it holds.
                this.DeviceNameLength = reader.ReadByte();
            }
            catch (System.Exception ex)
            {
                unpacker.HandleException(ex, "DeviceNameLength", reader.BaseStream);
            }
            try
            {
                // Fills the existing list in place up to its current Count of 32; the DeviceName
                // setter is not used, so no PropertyChanged for DeviceName is raised here.
                for (int i = 0; (i < this.DeviceName.Count); i++)
                {
                    this.DeviceName[i] = reader.ReadByte();
                }
            }
            catch (System.Exception ex)
            {
                // If the stream runs out partway through, the bytes already read stay in the list
                // and the failure is reported as DeviceName.
                unpacker.HandleException(ex, "DeviceName", reader.BaseStream);
            }
            try
            {
                this.BindingLocationLength = reader.ReadByte();
            }
            catch (System.Exception ex)
            {
                unpacker.HandleException(ex, "BindingLocationLength", reader.BaseStream);
            }
            try
            {
                // Fills all 64 location bytes in place, reading the whole block regardless of
                // BindingLocationLength.
                for (int i = 0; (i < this.BindingLocation.Count); i++)
                {
                    this.BindingLocation[i] = reader.ReadByte();
                }
            }
            catch (System.Exception ex)
            {
                unpacker.HandleException(ex, "BindingLocation", reader.BaseStream);
            }
            try
            {
                // Reads four bytes in the reader's configured byte order, matching the writer used
                // by Pack.
                this.ConnectionIntervalPeriod = reader.ReadUInt32();
            }
            catch (System.Exception ex)
            {
                unpacker.HandleException(ex, "ConnectionIntervalPeriod", reader.BaseStream);
            }
            // Returns the unpacker's combined result for all five fields.
            return unpacker.Result;
        }

        /// <summary>
        /// Object-typed clone forwarding to CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Structure descriptor naming the terminal parameter leaf and listing its fields for the
    /// framework.
    /// </summary>
    internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter>
    {
        public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_Descriptor() 
             : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter", "Bluetooth Low Energy Management Request Leaf Attribute Set BLE Teminal Parameter", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
                    // Field order matches Pack: name length, name, location length, location,
                    // interval.
                    return  new IFieldDescriptor[] {
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_DeviceNameLengthFieldDescriptor(), 
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_DeviceNameFieldDescriptor(), 
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_BindingLocationLengthFieldDescriptor(), 
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_BindingLocationFieldDescriptor(), 
                        new Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_ConnectionIntervalPeriodFieldDescriptor()};
        }
    }

    /// <summary>
    /// Gets and sets DeviceNameLength through the parent's property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_DeviceNameLengthFieldDescriptor() 
             : base("DeviceNameLength", "Device name Length", "")
        {
        }

        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent)
        {
            return parent.DeviceNameLength;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent, byte value)
        {
            parent.DeviceNameLength = value;
        }
    }

    /// <summary>
    /// Gets and sets DeviceName; SetValue goes through the parent setter, so a list that is not 32
    /// entries long throws there.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_DeviceNameFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_DeviceNameFieldDescriptor() 
             : base("DeviceName", "Device name", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both size arguments are 32, matching the list built in the attribute's constructor.
            return new ListFieldInfo<byte>(32, 32, null, null);
        }

        public override global::System.Collections.Generic.IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent)
        {
            return parent.DeviceName;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent, global::System.Collections.Generic.IList<byte> value)
        {
            parent.DeviceName = value;
        }
    }

    /// <summary>
    /// Gets and sets BindingLocationLength through the parent's property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_BindingLocationLengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_BindingLocationLengthFieldDescriptor() 
             : base("BindingLocationLength", "Binding locaiton and remarks length", "")
        {
        }

        public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent)
        {
            return parent.BindingLocationLength;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent, byte value)
        {
            parent.BindingLocationLength = value;
        }
    }

    /// <summary>
    /// Gets and sets BindingLocation; SetValue goes through the parent setter, which rejects lists
    /// that are not 64 entries long.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_BindingLocationFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_BindingLocationFieldDescriptor() 
             : base("BindingLocation", "Binding location and remarks", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both size arguments are 64, matching the fixed location list.
            return new ListFieldInfo<byte>(64, 64, null, null);
        }

        public override global::System.Collections.Generic.IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent)
        {
            return parent.BindingLocation;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent, global::System.Collections.Generic.IList<byte> value)
        {
            parent.BindingLocation = value;
        }
    }

    /// <summary>
    /// Gets and sets the 32-bit ConnectionIntervalPeriod through the parent's property.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_ConnectionIntervalPeriodFieldDescriptor : FieldDescriptor<uint, BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter>
    {
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter_ConnectionIntervalPeriodFieldDescriptor() 
             : base("ConnectionIntervalPeriod", "Connection Interval period", "")
        {
        }

        public override uint GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent)
        {
            return parent.ConnectionIntervalPeriod;
        }

        public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter parent, uint value)
        {
            parent.ConnectionIntervalPeriod = value;
        }
    }
}
