/*
 * An abstract base type reads and writes a one-byte Leaf label, and subclasses add whatever bytes
 * follow it. StaticUnpack reads the Leaf first: the PowerUp value builds the PowerUp subclass,
 * which then reads a one-byte reset code, and every other value builds the Default subclass, which
 * reads nothing more. Pack writes the Leaf byte, and each subclass then appends its own fields.
 * The packed length is one common byte plus the subclass's specific length. The descriptor classes
 * register the Leaf field as the classifier, together with the two substructures and the enum's 19
 * byte-valued entries.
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
    /// System Management Indication classified by Leaf
    /// </summary>
    public abstract class SystemManagementIndicationLeafAttribute
        : PackableNotifyBase
        , ICloneable
        , IHasByteLength
        , IEquatable<SystemManagementIndicationLeafAttribute>
    {
        /// <summary>
        /// The default is PowerUp; it is assigned directly in the constructor, so no event is
        /// raised for it.
        /// </summary>
        private SystemManagementLeaf leaf;
        
        /// <summary>
        /// Implementations read only the bytes after the Leaf byte; both ValidatedUnpack and
        /// StaticUnpack call them once the Leaf has been handled.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        public abstract object Clone();
        protected abstract Int32 GetSpecificByteLength();
        
        /// <summary>
        /// Initializes a new instance of the SystemManagementIndicationLeafAttribute class
        /// </summary>
        public SystemManagementIndicationLeafAttribute()
        {
            this.leaf = SystemManagementLeaf.PowerUp;
        }
        
        /// <summary>
        /// Leaf Label
        /// </summary>
        /// <remarks>
        /// Classifier
        /// </remarks>
        public virtual SystemManagementLeaf Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                if (value == this.Leaf)
                {
                    return;
                }
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs ("Leaf"));
            }
        }
        
        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }
        
        /// <summary>
        /// Check for equality between this instance and other
        /// </summary>
        public virtual bool Equals(SystemManagementIndicationLeafAttribute other)
        {
            if (other == null)
            {
                return false;
            }
            // The base comparison uses Leaf only; both subclasses override it to also require a
            // matching runtime type.
            return this.Leaf.Equals(other.Leaf);
        }
        
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Leaf is written as a single byte, which matches the 1 returned by
            // GetCommonByteLength.
            writer.Write((byte)this.Leaf);
        }
        
        /// <summary>
        /// Unlike StaticUnpack, this does not pick a type: the existing instance reads the Leaf and
        /// then its own fields. On a PowerUp instance, a Leaf byte other than PowerUp makes the
        /// Leaf setter throw, and UnpackCommonFields passes that exception to HandleException.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }
        
        /// <summary>
        /// Populate common fields
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // A byte cast to an enum is not range-checked, so a value outside the listed
                // entries is kept as its raw number.
                this.Leaf = (SystemManagementLeaf)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Unpack specific encapsulated packable type
        /// </summary>
        public static SystemManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            // PowerUp is the starting value, so if reading the tag byte fails, the PowerUp branch
            // is the one taken.
            SystemManagementLeaf typetag = SystemManagementLeaf.PowerUp;
            try
            {
                typetag = (SystemManagementLeaf)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }

            try
            {
                // Only the PowerUp value selects the PowerUp subclass; any other byte, including
                // values outside the enum's entries, yields a Default holding that raw Leaf. For
                // example, with PowerUp at 0 as the enum descriptor lists it, bytes 00 02 give
                // PowerUp with ResetCode 2, and byte 05 gives Default with Leaf SetFlowControl and
                // no further bytes read.
                if (typetag == SystemManagementLeaf.PowerUp)
                {
                    SystemManagementIndicationLeafAttributePowerUp object_ = new SystemManagementIndicationLeafAttributePowerUp();
                    // The PowerUp setter accepts only PowerUp, and typetag equals PowerUp in this
                    // branch, so this assignment does not throw.
                    object_.Leaf = typetag;
                    unpacker.Result.Append(object_.UnpackClassifiedFields(reader));
                    return object_;
                }
                else
                {
                    SystemManagementIndicationLeafAttributeDefault object_ = new SystemManagementIndicationLeafAttributeDefault();
                    // Default uses the base Leaf setter, so the tag read from the stream replaces
                    // the PowerUp value set by its constructor.
                    object_.Leaf = typetag;
                    unpacker.Result.Append(object_.UnpackClassifiedFields(reader));
                    return object_;
                }
            }
            finally
            {
                // The finally block runs after the object to return has been built, so errors
                // gathered from the tag read and from the subclass fields are passed to
                // ThrowExceptionIfError before the caller receives the object.
                unpacker.Result.ThrowExceptionIfError();
            }
        }
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Normal);
        }
        
        /// <summary>
        /// Return the byte length of the common fields
        /// </summary>
        protected Int32 GetCommonByteLength()
        {
            // One byte for the Leaf label.
            Int32 length = 0;
            length += 1;
            return length;
        }
        
        /// <summary>
        /// Return the number of bytes the instance will take when packed
        /// </summary>
        public Int32 GetByteLength()
        {
            // A PowerUp instance gives 1 + 1 = 2 bytes, and a Default instance gives 1 + 0 = 1
            // byte.
            return this.GetCommonByteLength()
                + this.GetSpecificByteLength();
        }
        
        Int32 IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }
    
    internal class _SystemManagementIndicationLeafAttribute_Descriptor
        : ClassifiedStructureDescriptor<SystemManagementIndicationLeafAttribute, SystemManagementLeaf>
          , ICanGetSubStructurees
    {
        /// <summary>
        /// The Leaf field descriptor is passed to the base constructor as the classifier field for
        /// the substructures.
        /// </summary>
        public _SystemManagementIndicationLeafAttribute_Descriptor()
            : base("SystemManagementIndicationLeafAttribute", "System Management Indication Leaf Attribute", "", null, new SystemManagementIndicationLeafAttribute_LeafFieldDescriptor())
        {
        }
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                    new SystemManagementIndicationLeafAttribute_LeafFieldDescriptor()};
        }
        public override IEnumerable<SubStructureDescriptor<SystemManagementLeaf>> GetSubStructures()
        {
            // This mirrors StaticUnpack: Default is registered with no classifier value, and
            // PowerUp is bound to the PowerUp value.
            return new SubStructureDescriptor<SystemManagementLeaf>[] {
                    new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementIndicationLeafAttributeDefault)),
                    new SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementIndicationLeafAttributePowerUp), SystemManagementLeaf.PowerUp)};
        }
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }
    
    /// <summary>
    /// Reads and writes go through the virtual Leaf property, so setting a non-PowerUp value on a
    /// PowerUp instance throws.
    /// </summary>
    internal class SystemManagementIndicationLeafAttribute_LeafFieldDescriptor
        : FieldDescriptor<SystemManagementLeaf, SystemManagementIndicationLeafAttribute>
    {
        public SystemManagementIndicationLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        
        public override SystemManagementLeaf GetValue(SystemManagementIndicationLeafAttribute parent)
        {
            return parent.Leaf;
        }
        public override void SetValue(SystemManagementIndicationLeafAttribute parent, SystemManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }
    
    /// <summary>
    /// System Management Indication Leaf Attribute Default
    /// </summary>
    public class SystemManagementIndicationLeafAttributeDefault
        : SystemManagementIndicationLeafAttribute
        , IEquatable<SystemManagementIndicationLeafAttributeDefault>
        , IHasByteLength
    {
        /// <summary>
        /// Initializes a new instance of the SystemManagementIndicationLeafAttributeDefault class
        /// </summary>
        public SystemManagementIndicationLeafAttributeDefault()
        {
            // The base constructor has already set PowerUp, so this setter returns early without
            // raising an event. A Default built directly therefore holds PowerUp, even though
            // StaticUnpack builds Default only for other tags.
            this.Leaf = SystemManagementLeaf.PowerUp;
        }
        
        /// <summary>
        /// Check for equality between this instance and other
        /// </summary>
        public virtual bool Equals(SystemManagementIndicationLeafAttributeDefault other)
        {
            if (other == null)
            {
                return false;
            }
            // This calls the base implementation directly, so the comparison here is on Leaf only.
            return base.Equals(other);
        }
        
        /// <summary>
        /// Check for equality between this instance and other == null
        /// </summary>
        public override bool Equals(SystemManagementIndicationLeafAttribute other)
        {
            // The other object must be a Default or a type derived from it, so a Default and a
            // PowerUp are never equal, even when their Leaf values match.
            if (other == null ||
                typeof(SystemManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType()) == false)
            {
                return false;
            }
            return this.Equals((SystemManagementIndicationLeafAttributeDefault)other);
        }
        
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Default adds no fields, so its packed form is just the single Leaf byte.
            base.Pack(writer);
        }
        
        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <remarks>
        /// Excludes any data added after unpack
        /// </remarks>
        public SystemManagementIndicationLeafAttributeDefault CloneSpecific()
        {
            // Leaf is the only state, so copying it produces a full copy.
            SystemManagementIndicationLeafAttributeDefault result = new SystemManagementIndicationLeafAttributeDefault();
            result.Leaf = this.Leaf;
            return result;
        }

        /// <summary>
        /// Return the byte length of the specific fields
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            return length;
        }
        Int32 IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // There are no specific fields, so nothing is read and an empty result is returned.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    internal class _SystemManagementIndicationLeafAttributeDefault_Descriptor
        : StructureDescriptor<SystemManagementIndicationLeafAttributeDefault>
    {
        public _SystemManagementIndicationLeafAttributeDefault_Descriptor()
            : base("SystemManagementIndicationLeafAttributeDefault", "System Management Indication Leaf Attribute Default", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    };
        }
    }
    
    /// <summary>
    /// System Management Indication Leaf Attribute Power Up
    /// </summary>
    public class SystemManagementIndicationLeafAttributePowerUp
        : SystemManagementIndicationLeafAttribute
        , IEquatable<SystemManagementIndicationLeafAttributePowerUp>
        , IHasByteLength
    {
        /// <summary>
        /// Starts as PowerOn; it is overwritten when a value is passed to the constructor or read
        /// by UnpackClassifiedFields.
        /// </summary>
        private AcmResetCode resetCode;
        
        /// <summary>
        /// Initializes a new instance of the SystemManagementIndicationLeafAttributePowerUp class
        /// </summary>
        public SystemManagementIndicationLeafAttributePowerUp()
        {
            this.resetCode = AcmResetCode.PowerOn;
            // The base accessor is called directly, which skips this class's fixed-classifier
            // check. The value is already PowerUp, so the call returns without storing anything or
            // raising an event.
            base.Leaf = SystemManagementLeaf.PowerUp;
        }
        
        /// <summary>
        /// Initializes a new instance of the SystemManagementIndicationLeafAttributePowerUp class
        /// </summary>
        public SystemManagementIndicationLeafAttributePowerUp(AcmResetCode resetCode)
            : this()
        {
            this.ResetCode = resetCode;
        }
        
        public AcmResetCode ResetCode
        {
            get
            {
                return this.resetCode;
            }
            set
            {
                if (value == this.ResetCode)
                {
                    return;
                }
                this.resetCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs ("ResetCode"));
            }
        }
        /// <summary>
        /// Leaf Label
        /// </summary>
        /// <remarks>
        /// Classifier value Cannot be changed. Changing this will
        /// cause an exception to be raised.
        /// </remarks>
        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Values are compared as bytes; assigning PowerUp does nothing, and any other
                // value throws, so Leaf stays PowerUp for the life of the object.
                if ((byte)value != (byte)SystemManagementLeaf.PowerUp)
                {
                    throw new MetaStructureFrameworkOperationException ("Classifier value cannot be changed from PowerUp");
                }
            }
        }
        
        /// <summary>
        /// Check for equality between this instance and other
        /// </summary>
        public virtual bool Equals(SystemManagementIndicationLeafAttributePowerUp other)
        {
            if (other == null)
            {
                return false;
            }
            // Two PowerUp records are equal when both their Leaf values and their reset codes
            // match.
            return base.Equals(other) &&
                this.ResetCode.Equals(other.ResetCode);
        }
        
        /// <summary>
        /// Check for equality between this instance and other == null
        /// </summary>
        public override bool Equals(SystemManagementIndicationLeafAttribute other)
        {
            if (other == null ||
                typeof(SystemManagementIndicationLeafAttributePowerUp).IsAssignableFrom(other.GetType()) == false)
            {
                return false;
            }
            return this.Equals((SystemManagementIndicationLeafAttributePowerUp)other);
        }
        
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The reset code goes out as one byte after the Leaf byte, so with PowerUp at 0 a
            // reset code of 3 packs as 00 03.
            writer.Write((byte)this.ResetCode);
        }
        
        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <remarks>
        /// Excludes any data added after unpack
        /// </remarks>
        public SystemManagementIndicationLeafAttributePowerUp CloneSpecific()
        {
            SystemManagementIndicationLeafAttributePowerUp result = new SystemManagementIndicationLeafAttributePowerUp();
            // Leaf is not copied because a new PowerUp instance already holds the only value its
            // setter allows.
            result.ResetCode = this.ResetCode;
            return result;
        }

        /// <summary>
        /// Return the byte length of the specific fields
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            // One byte for the reset code, matching what Pack writes.
            length += 1;
            return length;
        }
        Int32 IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Reset Code", this.ResetCode, builder, indent, FieldDisplayMode.Normal);
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // As with the Leaf byte, the cast does not check the range, so an unlisted code is
                // kept as its raw number.
                this.ResetCode = (AcmResetCode)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "ResetCode", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    
    /// <summary>
    /// Lists only ResetCode; the Leaf field is supplied by the classified base descriptor's common
    /// fields.
    /// </summary>
    internal class _SystemManagementIndicationLeafAttributePowerUp_Descriptor
        : StructureDescriptor<SystemManagementIndicationLeafAttributePowerUp>
    {
        public _SystemManagementIndicationLeafAttributePowerUp_Descriptor()
            : base("SystemManagementIndicationLeafAttributePowerUp", "System Management Indication Leaf Attribute Power Up", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    new SystemManagementIndicationLeafAttributePowerUp_ResetCodeFieldDescriptor()};
        }
    }
    
    internal class SystemManagementIndicationLeafAttributePowerUp_ResetCodeFieldDescriptor
        : FieldDescriptor<AcmResetCode, SystemManagementIndicationLeafAttributePowerUp>
    {
        public SystemManagementIndicationLeafAttributePowerUp_ResetCodeFieldDescriptor()
            : base("ResetCode", "Reset Code", "")
        {
        }
        
        public override AcmResetCode GetValue(SystemManagementIndicationLeafAttributePowerUp parent)
        {
            return parent.ResetCode;
        }
        public override void SetValue(SystemManagementIndicationLeafAttributePowerUp parent, AcmResetCode value)
        {
            parent.ResetCode = value;
        }
    }
    
    /// <summary>
    /// Maps each SystemManagementLeaf name to a byte value, from PowerUp = 0 to SetN25DeviceName =
    /// 18, which is 19 entries in all. Only PowerUp has its own substructure; every other value
    /// unpacks as Default.
    /// </summary>
    internal class _SystemManagementLeaf_Descriptor
        : EnumDescriptor<SystemManagementLeaf, Byte>,
          IGetEntries
    {
        public _SystemManagementLeaf_Descriptor()
            : base("SystemManagementLeaf", "System Management Leaf", "", false)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            return new EnumEntryDescriptor<Byte>[] {
                    new EnumEntryDescriptor<Byte>("PowerUp", "Power Up", "", 0, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("SoftwareReset", "Software Reset", "", 1, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetSystemInformation", "Get System Information", "", 2, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("SetChecksumType", "Set Checksum Type", "", 3, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetChecksumType", "Get Checksum Type", "", 4, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("SetFlowControl", "Set Flow Control", "", 5, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetFlowControl", "Get Flow Control", "", 6, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("SetLogLevel", "Set Log Level", "", 7, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetLogLevel", "Get Log Level", "", 8, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("SetPowerSaveConfiguration", "Set Power Save Configuration", "", 9, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetPowerSaveConfiguration", "Get Power Save Configuration", "", 10, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("SetUartBaudRate", "Set Uart Baud Rate", "", 11, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetUartBaudRate", "Get Uart Baud Rate", "", 12, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("EnterUpgradeMode", "Enter Upgrade Mode", "", 13, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("EnterFlashLinkMode", "Enter Flash Link Mode", "", 14, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetFlashLinkInfo", "Get Flash Link Info", "", 15, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetMacAndSIM", "Get Mac And SIM", "", 16, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("GetBroadcastDevice", "Get Broadcast Device", "", 17, EnumEntryOptions.None),
                    new EnumEntryDescriptor<Byte>("SetN25DeviceName", "Set N25 Device Name", "", 18, EnumEntryOptions.None)};
        }
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return this.GetEntries();
        }
    }
}
