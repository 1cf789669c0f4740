/*
 * Models a BLE scan result item of the BDAddress kind: a MAC address and a random flag that follow
 * the fields packed by BleScanResult. Pack writes the base fields, the address, the flag and then
 * any bytes kept from the last unpack. UnpackClassifiedFields reads the address and flag and keeps
 * whatever remains in the stream, so those trailing bytes survive a round trip. The Type
 * classifier is fixed to BDAddress, and the descriptor classes expose MacAddress and IsRandom to
 * the metadata framework through the public properties and list BleScanStructureType's entries
 * with their byte values.
 */
using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{
    public class BleScanResultBDAddress : BleScanResult, IEquatable<BleScanResultBDAddress>, IHasByteLength
    {
        /// <summary>
        /// Never null after construction: the constructor creates one and the MacAddress setter
        /// rejects null, while UnpackClassifiedFields fills this same object in place.
        /// </summary>
        private MacAddress macAddress;
        private bool isRandom;

        /// <summary>
        /// Starts with an empty MacAddress and the flag false, and writes through base.Type so the
        /// base setter stores BDAddress; the Type override in this class never stores anything
        /// itself.
        /// </summary>
        public BleScanResultBDAddress()
        {
            this.macAddress = new MacAddress();
            this.isRandom = false;
            base.Type = BleScanStructureType.BDAddress;
        }

        /// <summary>
        /// Runs the parameterless constructor first and then goes through the property setters, so
        /// a null macAddress throws ArgumentNullException.
        /// </summary>
        public BleScanResultBDAddress(MacAddress macAddress, bool isRandom)
            : this()
        {
            this.MacAddress = macAddress;
            this.IsRandom = isRandom;
        }

        public MacAddress MacAddress
        {
            get { return this.macAddress; }

            set
            {
                // Assigning the value already held returns here, before the null check, and raises
                // no PropertyChanged event.
                if (value == this.MacAddress)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.macAddress = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MacAddress"));
            }
        }

        public bool IsRandom
        {
            get { return this.isRandom; }

            set
            {
                if (value == this.IsRandom)
                {
                    return;
                }

                this.isRandom = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsRandom"));
            }
        }

        public override BleScanStructureType Type
        {
            get { return base.Type; }

            set
            {
                // Only BDAddress passes, and even then nothing is stored because the constructor
                // has already fixed the value; any other value throws.
                if (value != BleScanStructureType.BDAddress)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BDAddress");
                }
            }
        }

        public virtual bool Equals(BleScanResultBDAddress other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Equal only when the base comparison, the MAC address and the random flag all
                // match.
                return base.Equals(other) && this.MacAddress.Equals(other.MacAddress)
                                     && this.IsRandom.Equals(other.IsRandom);
            }
        }

        public override bool Equals(BleScanResult other)
        {
            // IsAssignableFrom also accepts subclasses of BleScanResultBDAddress, while null or
            // any other BleScanResult kind gives false.
            if (other != null && typeof(BleScanResultBDAddress).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((BleScanResultBDAddress)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Wire order is base fields, MAC address, flag, then the bytes kept from the last
            // unpack; UnpackClassifiedFields reads the last three in this same order.
            base.Pack(writer);
            this.MacAddress.Pack(writer);
            writer.Write(this.IsRandom);
            writer.Write(this.unparsedBytes);
        }

        public BleScanResultBDAddress CloneSpecific()
        {
            var bleScanResultBDAddressClone = new BleScanResultBDAddress();
            // Goes through the setter with the result of MacAddress.Clone() rather than assigning
            // this object's MacAddress reference.
            bleScanResultBDAddressClone.MacAddress = this.MacAddress.Clone();
            bleScanResultBDAddressClone.IsRandom = this.IsRandom;

            return bleScanResultBDAddressClone;
        }

        protected override int GetSpecificByteLength()
        {
            // Fixed byte count reported for this subtype's classified fields.
            return 7;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            // Appends to the base description, so the common fields print before the address and
            // flag.
            PrintableBase.PrintField("Mac Address", this.MacAddress, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Is Random", this.IsRandom, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Each field sits in its own try, so a failed MAC read is recorded under its name through
        /// HandleException and the flag is still read; all such errors collect in unpacker.Result.
        /// </summary>
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // Unpack fills the existing MacAddress object in place, so no MacAddress change
                // notification is raised here.
                this.MacAddress.Unpack(reader);
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "MacAddress", reader.BaseStream);
            }
            
            try
            {
                this.IsRandom = reader.ReadBoolean();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "IsRandom", reader.BaseStream);
            }

            // Everything left in the stream is kept for Pack to write back: a 20-byte stream at
            // position 12 stores 8 bytes. This read is outside any try, so its exceptions reach
            // the caller.
            this.unparsedBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));

            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Describes the two editable fields for the metadata framework; both field descriptors read
    /// and write through the public properties, so the null check and change events of the setters
    /// apply.
    /// </summary>
    internal class _BleScanResultBDAddress_Descriptor : StructureDescriptor<BleScanResultBDAddress>
    {
        public _BleScanResultBDAddress_Descriptor()
            : base( "BleScanResultBDAddress", "Ble Scan Result BD Address", "", null ) {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new BleScanResultBDAddress_MacAddressFieldDescriptor(), 
                new BleScanResultBDAddress_IsRandomFieldDescriptor() };
        }
    }
    
    internal class BleScanResultBDAddress_MacAddressFieldDescriptor : FieldDescriptor<MacAddress, BleScanResultBDAddress>
    {
        public BleScanResultBDAddress_MacAddressFieldDescriptor() : base("MacAddress", "Mac Address", "") {
        }
        public override MacAddress GetValue(BleScanResultBDAddress parent)
        {
            return parent.MacAddress;
        }
        public override void SetValue(BleScanResultBDAddress parent, MacAddress value)
        {
            parent.MacAddress = value;
        }
    }
    
    internal class BleScanResultBDAddress_IsRandomFieldDescriptor : FieldDescriptor<System.Boolean, BleScanResultBDAddress>
    {
        public BleScanResultBDAddress_IsRandomFieldDescriptor() : base("IsRandom", "Is Random", "") {
        }
        public override System.Boolean GetValue(BleScanResultBDAddress parent)
        {
            return parent.IsRandom;
        }
        public override void SetValue(BleScanResultBDAddress parent, System.Boolean value)
        {
            parent.IsRandom = value;
        }
    }
    
    /// <summary>
    /// Maps each BleScanStructureType member to its byte value on the wire, with BDAddress as 0.
    /// </summary>
    internal class _BleScanStructureType_Descriptor : EnumDescriptor<BleScanStructureType, System.Byte>, IGetEntries
    {
        public _BleScanStructureType_Descriptor() : base( 
                "BleScanStructureType",
                "Ble Scan Structure Type", "", false) {
        }
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<System.Byte>> GetEntries()
        {
            return new EnumEntryDescriptor<System.Byte>[] {
                new EnumEntryDescriptor<System.Byte>("BDAddress", "BD Address", "", 0, EnumEntryOptions.None), 
                new EnumEntryDescriptor<System.Byte>("AdvNameForShort", "Adv Name For Short", "", 8, EnumEntryOptions.None), 
                new EnumEntryDescriptor<System.Byte>("AdvNameComplete", "Adv Name Complete", "", 9, EnumEntryOptions.None), 
                new EnumEntryDescriptor<System.Byte>("AdvRssi", "Adv Rssi", "", 10, EnumEntryOptions.None), 
                new EnumEntryDescriptor<System.Byte>("AdvServericeData", "Adv Service Data", "", 22, EnumEntryOptions.None)};
        }
        
        System.Collections.Generic.IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    }
}
