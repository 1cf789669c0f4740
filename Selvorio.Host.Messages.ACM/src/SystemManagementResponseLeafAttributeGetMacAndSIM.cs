/*
 * Models the GetMacAndSIM system management response leaf: a MAC length byte, a MAC address, a SIM
 * length byte and a SIM number kept as a list of exactly 20 bytes. Pack writes these after the
 * inherited fields. UnpackClassifiedFields reads them back in the same order into the existing
 * MacAddress object and SIM list. GetSpecificByteLength counts a fixed 28 payload bytes, so all
 * three must change together. The length bytes are stored and sent as given, with no check against
 * the MAC address or the list, and the internal descriptors reach every field through the property
 * setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    public class SystemManagementResponseLeafAttributeGetMacAndSIM : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetMacAndSIM>, IHasByteLength
    {
        #region Fields

        
        /// <summary>
        /// Sent exactly as set or received; nothing in this class ties it to the size of
        /// MacAddress.
        /// </summary>
        private byte macLength;
        
        
        private MacAddress macAddress;
        
        
        /// <summary>
        /// Like MacLength, stored apart from the SIM list, which holds 20 entries whatever this
        /// value is.
        /// </summary>
        private byte sIMLength;
        
        
        /// <summary>
        /// Must hold exactly 20 entries: the constructor creates a bounded list of 20, the setter
        /// rejects any other count, and both Pack and unpack walk its full count.
        /// </summary>
        private IList<byte> sIMNumber;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetMacAndSIM()
            : base()
        {
            
            macLength = 0;

            
            // A default MacAddress is created up front, because unpacking fills this object in
            // place instead of replacing it.
            macAddress = new MacAddress();

            
            sIMLength = 0;

            
            // A bounded byte list with bounds 20 and 20, the same bounds that the SIMNumber field
            // descriptor reports.
            sIMNumber = new MetaStructure.Framework.BoundedList<byte>(typeof(byte), 20, 20);

            
            // Set on the base directly, because the overriding Leaf setter only validates.
            base.Leaf = SystemManagementLeaf.GetMacAndSIM;
        }

        public SystemManagementResponseLeafAttributeGetMacAndSIM(byte macLength, MacAddress macAddress, byte sIMLength, IEnumerable<byte> sIMNumber)
            : this()
        {
            MacLength = macLength;
            MacAddress = macAddress;
            SIMLength = sIMLength;
            // Passes the existing 20-entry list and the given sequence to ListOps.SetEntries
            // instead of assigning through the SIMNumber setter, so the list created by the
            // default constructor is the one filled.
            ListOps.SetEntries(SIMNumber, sIMNumber);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the backing field for property 'MacLength'.
        /// </summary>
        public byte MacLength
        {
            get
            {
                return macLength;
            }
            set
            {
                if(value == MacLength)
                {
                    return;
                }

                macLength = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MacLength"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'MacAddress'.
        /// </summary>
        public MacAddress MacAddress
        {
            get
            {
                return macAddress;
            }
            set
            {
                // The equality test runs before the null check; the field is never null, so
                // assigning null still reaches the exception.
                if(value == MacAddress)
                {
                    return;
                }

                if(value == null)
                {
                    throw new ArgumentNullException();
                }

                macAddress = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MacAddress"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'SIMLength'.
        /// </summary>
        public byte SIMLength
        {
            get
            {
                return sIMLength;
            }
            set
            {
                if(value == SIMLength)
                {
                    return;
                }

                sIMLength = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SIMLength"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'SIMNumber'.
        /// </summary>
        public IList<byte> SIMNumber
        {
            get
            {
                return sIMNumber;
            }
            set
            {
                // Only the same list instance is skipped; a different list with equal contents
                // replaces the current one and raises PropertyChanged.
                if(object.ReferenceEquals(value, SIMNumber))
                {
                    return;
                }

                if(value == null)
                {
                    throw new ArgumentNullException();
                }

                // Keeps the fixed size the wire format needs; for example, a 15-entry list throws
                // here and leaves the current list in place.
                if(value.Count != 20)
                {
                    throw new ArgumentException("List count must be fixed size of 20");
                }

                sIMNumber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SIMNumber"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'Leaf'.
        /// </summary>
        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any classifier other than GetMacAndSIM throws; assigning GetMacAndSIM is
                // accepted and has no effect.
                if (value != SystemManagementLeaf.GetMacAndSIM)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetMacAndSIM");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true if the two specified objects are equal.
        /// </summary>
        public virtual bool Equals(SystemManagementResponseLeafAttributeGetMacAndSIM other)
        {
            if (other == null)
            {
                return false;
            }
            // The MAC address is compared with its own Equals and the SIM list element by element
            // with SequenceEqual, so two distinct lists holding the same 20 bytes count as equal.
            return (base.Equals(other) &&
                MacLength.Equals(other.MacLength) && 
                MacAddress.Equals(other.MacAddress) && 
                SIMLength.Equals(other.SIMLength) && 
                SIMNumber.SequenceEqual(other.SIMNumber));
        }

        public override bool Equals(SystemManagementResponseLeafAttribute other)
        {
            // Subclasses pass the IsAssignableFrom test; other leaf attribute types and null
            // compare unequal.
            if(other != null && typeof(SystemManagementResponseLeafAttributeGetMacAndSIM).IsAssignableFrom(other.GetType()))
            {
                return Equals((SystemManagementResponseLeafAttributeGetMacAndSIM)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(MacLength);
            MacAddress.Pack(writer);
            writer.Write(SIMLength);
            // All 20 SIM entries are written whatever SIMLength says, so the payload size never
            // varies.
            for (var i1 = 0; i1 < SIMNumber.Count; i1++)
            {
                writer.Write(SIMNumber[i1]);
            }
        }

        public SystemManagementResponseLeafAttributeGetMacAndSIM CloneSpecific()
        {
            // The default constructor supplies the classifier and a fresh list; that list is then
            // replaced by the ListOps.Clone result, which must have 20 entries to pass the setter.
            var cloned = new SystemManagementResponseLeafAttributeGetMacAndSIM();
            cloned.MacLength = MacLength;
            // Assigns the result of MacAddress.Clone() rather than this instance's MacAddress
            // object.
            cloned.MacAddress = MacAddress.Clone();
            cloned.SIMLength = SIMLength;
            cloned.SIMNumber = ListOps.Clone(SIMNumber);
            return cloned;
        }

        protected override Int32 GetSpecificByteLength()
        {
            // Fixed payload size: 1 + 6 + 1 + 20 = 28 bytes, counting the MAC address as six bytes
            // and the SIM list at its full 20 entries.
            return (1/*MacLength*/ + 6/*MacAddress*/ + 1/*SIMLength*/ + (1 * 20)/*SIMNumber*/);
        }

        Int32 IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Writes the description of this object on new line at the specified indent level.
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="indent"></param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Mac Length", MacLength, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Mac address", MacAddress, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("SIM Length", SIMLength, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("SIM Number", SIMNumber, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Reads the fields in Pack order, each in its own try block. A failure is recorded by the
        /// unpacker with the field name and stream, and reading carries on with the next field.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
                MacLength = reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "MacLength", reader.BaseStream);
            }
            try
            {
                // Unpacks into the existing MacAddress object without going through the setter, so
                // no PropertyChanged is raised for MacAddress here.
                MacAddress.Unpack(reader);
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "MacAddress", reader.BaseStream);
            }
            try
            {
                SIMLength = reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "SIMLength", reader.BaseStream);
            }
            try
            {
                // Reads as many bytes as the list holds, which is 20, writing each through the
                // indexer. If a read fails partway, the entries already read stay updated and the
                // rest keep their old values.
                var count = SIMNumber.Count;
                for (var i1 = 0; i1 < count; i1++)
                {
                    SIMNumber[i1] = reader.ReadByte();
                }
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "SIMNumber", reader.BaseStream);
            }
            return unpacker.Result;
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    #region Descriptor Types

    internal class _SystemManagementResponseLeafAttributeGetMacAndSIM_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetMacAndSIM>
    {
        public _SystemManagementResponseLeafAttributeGetMacAndSIM_Descriptor()
            : base("SystemManagementResponseLeafAttributeGetMacAndSIM", 
                "System Management Response Leaf Attribute Get Mac And SIM", 
                "", 
                null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Descriptors are listed in wire order.
            return new IFieldDescriptor[] { 
                new SystemManagementResponseLeafAttributeGetMacAndSIM_MacLengthFieldDescriptor(),
                
                new SystemManagementResponseLeafAttributeGetMacAndSIM_MacAddressFieldDescriptor(),
                
                new SystemManagementResponseLeafAttributeGetMacAndSIM_SIMLengthFieldDescriptor(),
                
                new SystemManagementResponseLeafAttributeGetMacAndSIM_SIMNumberFieldDescriptor()
            };
        }
    }

    internal class SystemManagementResponseLeafAttributeGetMacAndSIM_MacLengthFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetMacAndSIM>
    {
        public SystemManagementResponseLeafAttributeGetMacAndSIM_MacLengthFieldDescriptor()
            : base("MacLength", 
                "Mac Length", 
                "")
        {
        }

        public override byte GetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent)
        {
            return parent.MacLength;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent, byte value)
        {
            parent.MacLength = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetMacAndSIM_MacAddressFieldDescriptor : FieldDescriptor<MacAddress, SystemManagementResponseLeafAttributeGetMacAndSIM>
    {
        public SystemManagementResponseLeafAttributeGetMacAndSIM_MacAddressFieldDescriptor()
            : base("MacAddress", 
                "Mac address", 
                "")
        {
        }

        public override MacAddress GetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent)
        {
            return parent.MacAddress;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent, MacAddress value)
        {
            parent.MacAddress = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetMacAndSIM_SIMLengthFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetMacAndSIM>
    {
        public SystemManagementResponseLeafAttributeGetMacAndSIM_SIMLengthFieldDescriptor()
            : base("SIMLength", 
                "SIM Length", 
                "")
        {
        }

        public override byte GetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent)
        {
            return parent.SIMLength;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent, byte value)
        {
            parent.SIMLength = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetMacAndSIM_SIMNumberFieldDescriptor : FieldDescriptor<IList<byte>, SystemManagementResponseLeafAttributeGetMacAndSIM>
    {
        public SystemManagementResponseLeafAttributeGetMacAndSIM_SIMNumberFieldDescriptor()
            : base("SIMNumber", 
                "SIM Number", 
                "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Reports the same 20, 20 bounds as the BoundedList built in the constructor.
            return new ListFieldInfo<byte>(20, 20, null, null);
        }

        public override IList<byte> GetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent)
        {
            return parent.SIMNumber;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetMacAndSIM parent, IList<byte> value)
        {
            // Assigns through the SIMNumber setter, so null, or a list with any count other than
            // 20, throws.
            parent.SIMNumber = value;
        }
    }

    #endregion
}
