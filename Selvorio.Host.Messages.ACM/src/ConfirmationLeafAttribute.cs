/*
 * Models a one-byte confirmation leaf field as a small class family chosen by that byte. An
 * abstract base holds the value, and one subclass per defined leaf, plus a default, either fixes
 * it or accepts any value. StaticUnpack reads the leaf byte and picks the matching subclass,
 * falling back to the default for any other value. The chosen subclass then reads its own fields,
 * and the collected errors are checked before the object is returned. Instance unpacking and
 * byte-length counting use the same common-then-specific split; each subclass here adds no fields,
 * so each packs to a single byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{

    // Types

    // Confirmation Leaf
    public enum ConfirmationLeaf : byte
    {
        /// <summary>
        /// Each member's byte is its wire value. StaticUnpack maps 0x00, 0x01 and 0x02 to their
        /// subclasses and any other byte to the default subclass.
        /// </summary>
        ValidMessage = (byte)0x00,
        InvalidMessage = (byte)0x01,
        UnsupportedMessage = (byte)0x02
    }

    // Confirmation Leaf Attribute
    public abstract class ConfirmationLeafAttribute : PackableNotifyBase, ICloneable, IEquatable<ConfirmationLeafAttribute>, IHasByteLength
    {
        /// <summary>
        /// Shared classifier storage. The fixed-value subclasses write it only through base.Leaf in
        /// their constructors and block later changes through their overridden setters.
        /// </summary>
        private ConfirmationLeaf leaf;

        public ConfirmationLeafAttribute()
        {
            this.leaf = ConfirmationLeaf.ValidMessage;
        }


        /// <summary>
        /// Virtual so that the fixed subclasses can override the setter. This base setter notifies
        /// only on an actual change.
        /// </summary>
        public virtual ConfirmationLeaf Leaf
        {
            get { return this.leaf; }
            set
            {
                if (value == this.leaf)
                {
                    return;
                }
                this.leaf = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
            }
        }

        protected override Endianness GetEndianness()
        {
            return Endianness.Little;
        }

        /// <summary>
        /// Compares only Leaf. Each subclass overrides this to also require a matching runtime
        /// type.
        /// </summary>
        public virtual bool Equals(ConfirmationLeafAttribute other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.Leaf.Equals(other.Leaf));
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The only byte written by the base, and the subclasses here write nothing after it.
            writer.Write((byte)Leaf);
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // The common leaf byte is read into this object first, then the subclass reads its own
            // fields, and both results are merged. On a fixed subclass, a byte that does not match
            // its leaf makes the overridden setter throw inside the read's try block. That
            // exception then goes to HandleException just like a read failure.
            var unpackResult = UnpackCommonFields(ref reader);
            unpackResult.Append(UnpackClassifiedFields(reader));
            return unpackResult;
        }

        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var tempUnpacker = new PackableBase.Unpacker();
            try
            {
                Leaf = (ConfirmationLeaf)reader.ReadByte();
            }
            catch( Exception ex )
            {
                tempUnpacker.HandleException(ex, "Leaf", reader.BaseStream);
            }
            return tempUnpacker.Result;
        }

        /// <summary>
        /// Each subclass reads only what follows the leaf byte. StaticUnpack calls this after it
        /// has already consumed that byte.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        public static ConfirmationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            var tempUnpacker = new PackableBase.Unpacker();
            // This starting value is used if the read fails. The error is still recorded, and the
            // check in the finally block runs on it.
            ConfirmationLeaf leaf = ConfirmationLeaf.ValidMessage;
            try
            {
                leaf = (ConfirmationLeaf)reader.ReadByte();
            }
            catch( Exception ex )
            {
                tempUnpacker.HandleException(ex, "Leaf", reader.BaseStream);
            }
            try
            {
                // Each case assigns the leaf to a subclass whose constructor already set the same
                // value, so the fixed setter does not throw.
                switch (leaf)
                {
                    case ConfirmationLeaf.ValidMessage:
                        var tempValidMessage = new ConfirmationLeafAttributeValidMessage();
                        tempValidMessage.Leaf = leaf;
                        tempUnpacker.Result.Append(tempValidMessage.UnpackClassifiedFields(reader));
                        return tempValidMessage;
                    case ConfirmationLeaf.InvalidMessage:
                        var tempInvalidMessage = new ConfirmationLeafAttributeInvalidMessage();
                        tempInvalidMessage.Leaf = leaf;
                        tempUnpacker.Result.Append(tempInvalidMessage.UnpackClassifiedFields(reader));
                        return tempInvalidMessage;
                    case ConfirmationLeaf.UnsupportedMessage:
                        var tempUnsupportedMessage = new ConfirmationLeafAttributeUnsupportedMessage();
                        tempUnsupportedMessage.Leaf = leaf;
                        tempUnpacker.Result.Append(tempUnsupportedMessage.UnpackClassifiedFields(reader));
                        return tempUnsupportedMessage;
                }
                // Reached for any byte outside 0x00 to 0x02, for example 0x07. The default
                // subclass accepts it through the base setter, so its Leaf becomes
                // (ConfirmationLeaf)7 and it repacks as 0x07.
                ConfirmationLeafAttributeDefault result = new ConfirmationLeafAttributeDefault();
                result.Leaf = leaf;
                tempUnpacker.Result.Append(result.UnpackClassifiedFields(reader));
                return result;
            }
            finally
            {
                // Runs on every exit, including the returns inside the switch. Errors collected
                // from the leaf read and from the subclass fields are therefore checked before the
                // caller gets the object.
                tempUnpacker.Result.ThrowExceptionIfError();
            }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", Leaf, builder, indent);
        }
        /// <summary>
        /// Counts one byte for the leaf: 0 plus 1.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int result;
            result = 0;
            result++;
            return result;
        }

        /// <summary>
        /// The total is the one common byte plus the subclass's part. Every subclass here returns 0
        /// for its part, so the result is 1.
        /// </summary>
        public int GetByteLength() { return GetCommonByteLength() + GetSpecificByteLength(); }
        protected abstract int GetSpecificByteLength();

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Each subclass returns a new instance of its own type.
        /// </summary>
        public abstract object Clone();
    }

    // Confirmation Leaf Attribute Descriptor
    internal class _ConfirmationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<ConfirmationLeafAttribute, ConfirmationLeaf>, ICanGetSubStructurees
    {
        #region Construction

        /// <summary>
        /// The leaf field descriptor passed here serves as the classifier that selects the
        /// subclass.
        /// </summary>
        public _ConfirmationLeafAttribute_Descriptor()
            : base(
                "ConfirmationLeafAttribute", "Confirmation Leaf Attribute", "",
                null,
                new ConfirmationLeafAttribute_LeafFieldDescriptor())
        {
        }

        #endregion // Construction

        #region Accessors

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]{
                new ConfirmationLeafAttribute_LeafFieldDescriptor()
            };
        }

        /// <summary>
        /// Mirrors StaticUnpack: each defined leaf value maps to its subclass, and the default
        /// entry, which has no value, covers everything else.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<ConfirmationLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<ConfirmationLeaf>[]{
                new SubStructureDescriptor<ConfirmationLeaf>( typeof(ConfirmationLeafAttributeDefault) ),
                new SubStructureDescriptor<ConfirmationLeaf>( typeof(ConfirmationLeafAttributeValidMessage), ConfirmationLeaf.ValidMessage ),
                new SubStructureDescriptor<ConfirmationLeaf>( typeof(ConfirmationLeafAttributeInvalidMessage), ConfirmationLeaf.InvalidMessage ),
                new SubStructureDescriptor<ConfirmationLeaf>( typeof(ConfirmationLeafAttributeUnsupportedMessage), ConfirmationLeaf.UnsupportedMessage )
            };
        }

        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }

        #endregion // Accessors
    }

    // Confirmation Leaf Attribute Leaf Field
    internal class ConfirmationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<ConfirmationLeaf, ConfirmationLeafAttribute>
    {
        #region Construction

        public ConfirmationLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        #endregion // Construction

        #region Methods

        public override ConfirmationLeaf GetValue(ConfirmationLeafAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(ConfirmationLeafAttribute parent, ConfirmationLeaf value)
        {
            parent.Leaf = value;
        }

        #endregion // Methods
    }

    // Confirmation Leaf Attribute Default
    public class ConfirmationLeafAttributeDefault : ConfirmationLeafAttribute, IEquatable<ConfirmationLeafAttributeDefault>, IHasByteLength
    {
        public ConfirmationLeafAttributeDefault()
        {
            // Sets the same value as the base constructor. Unlike the other subclasses, this one
            // does not override Leaf, so it can hold any byte, including undefined ones coming
            // from StaticUnpack.
            base.Leaf = ConfirmationLeaf.ValidMessage;
        }

        public virtual bool Equals(ConfirmationLeafAttributeDefault other)
        {
            if (other == null)
            {
                return false;
            }
            // Calls the base comparison directly, which compares only Leaf.
            return (base.Equals(other));
        }

        /// <summary>
        /// A match needs the other object's runtime type to be this class or one derived from it. A
        /// default instance and a ValidMessage instance with the same leaf of 0x00 are therefore
        /// unequal, whichever side the comparison starts from.
        /// </summary>
        public override bool Equals(ConfirmationLeafAttribute other)
        {
            if (other != null && typeof(ConfirmationLeafAttributeDefault).IsAssignableFrom(other.GetType()))
            {
                return Equals((ConfirmationLeafAttributeDefault)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public ConfirmationLeafAttributeDefault CloneSpecific()
        {
            ConfirmationLeafAttributeDefault result = new ConfirmationLeafAttributeDefault();
            // Leaf must be copied here, because this subclass can hold any value and not just the
            // one its constructor sets.
            result.Leaf = this.Leaf;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result;
            result = 0;
            return result;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// Nothing follows the leaf byte for this subclass, so no bytes are read and an empty
        /// result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var tempUnpacker = new PackableBase.Unpacker();
            return tempUnpacker.Result;
        }

        #region ICloneable members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion // ICloneable members
    }

    // Confirmation Leaf Attribute Default Descriptor
    internal class _ConfirmationLeafAttributeDefault_Descriptor : StructureDescriptor<ConfirmationLeafAttributeDefault>
    {
        #region Construction

        public _ConfirmationLeafAttributeDefault_Descriptor()
            : base(
                "ConfirmationLeafAttributeDefault", "Confirmation Leaf Attribute Default", "",
                null)
        {
        }

        #endregion // Construction

        #region Accessors

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty because this subclass adds no fields beyond the common leaf.
            return new IFieldDescriptor[]{
            };
        }

        #endregion // Accessors
    }

    // Confirmation Leaf Attribute Invalid Message
    public class ConfirmationLeafAttributeInvalidMessage : ConfirmationLeafAttribute, IEquatable<ConfirmationLeafAttributeInvalidMessage>, IHasByteLength
    {
        public ConfirmationLeafAttributeInvalidMessage()
        {
            // Writes through base.Leaf because this class's own setter never stores a value. The
            // constructor fixes the value once.
            base.Leaf = ConfirmationLeaf.InvalidMessage;
        }

        public override ConfirmationLeaf Leaf
        {
            get { return base.Leaf; }
            // Assigning InvalidMessage is accepted and stores nothing, since the value is already
            // fixed. Any other value throws, so ValidatedUnpack can only keep this subclass for
            // leaf 0x01.
            set {
                if (value != ConfirmationLeaf.InvalidMessage)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from InvalidMessage");
                }
            }
        }

        public virtual bool Equals(ConfirmationLeafAttributeInvalidMessage other)
        {
            if (other == null)
            {
                return false;
            }
            return (base.Equals(other));
        }

        /// <summary>
        /// Requires a runtime type of this class or one derived from it. Because the leaf is fixed
        /// at 0x01, any two InvalidMessage instances compare equal.
        /// </summary>
        public override bool Equals(ConfirmationLeafAttribute other)
        {
            if (other != null && typeof(ConfirmationLeafAttributeInvalidMessage).IsAssignableFrom(other.GetType()))
            {
                return Equals((ConfirmationLeafAttributeInvalidMessage)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public ConfirmationLeafAttributeInvalidMessage CloneSpecific()
        {
            // No copy of Leaf is needed, because the constructor already fixes it to the only
            // value this class allows.
            ConfirmationLeafAttributeInvalidMessage result = new ConfirmationLeafAttributeInvalidMessage();
            return result;
        }

        /// <summary>
        /// Nothing follows the leaf, so the whole record is one byte long.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int result;
            result = 0;
            return result;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// Nothing to read after the leaf byte, so an empty result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var tempUnpacker = new PackableBase.Unpacker();
            return tempUnpacker.Result;
        }

        #region ICloneable members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion // ICloneable members
    }

    // Confirmation Leaf Attribute Invalid Message Descriptor
    internal class _ConfirmationLeafAttributeInvalidMessage_Descriptor : StructureDescriptor<ConfirmationLeafAttributeInvalidMessage>
    {
        #region Construction

        public _ConfirmationLeafAttributeInvalidMessage_Descriptor()
            : base(
                "ConfirmationLeafAttributeInvalidMessage", "Confirmation Leaf Attribute Invalid Message", "",
                null)
        {
        }

        #endregion // Construction

        #region Accessors

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
            };
        }

        #endregion // Accessors
    }

    // Confirmation Leaf Attribute Unsupported Message
    public class ConfirmationLeafAttributeUnsupportedMessage : ConfirmationLeafAttribute, IEquatable<ConfirmationLeafAttributeUnsupportedMessage>, IHasByteLength
    {
        public ConfirmationLeafAttributeUnsupportedMessage()
        {
            // Follows the same pattern as the other fixed subclasses: the value is set once
            // through the base property, because the override below never stores.
            base.Leaf = ConfirmationLeaf.UnsupportedMessage;
        }

        public override ConfirmationLeaf Leaf
        {
            get { return base.Leaf; }
            set {
                // Only UnsupportedMessage (0x02) passes. Anything else throws
                // MetaStructureFrameworkOperationException, which unpacking routes to
                // HandleException.
                if (value != ConfirmationLeaf.UnsupportedMessage)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from UnsupportedMessage");
                }
            }
        }

        public virtual bool Equals(ConfirmationLeafAttributeUnsupportedMessage other)
        {
            if (other == null)
            {
                return false;
            }
            return (base.Equals(other));
        }

        /// <summary>
        /// Equal only to another object of this type. A default instance whose leaf is also 0x02 is
        /// unequal.
        /// </summary>
        public override bool Equals(ConfirmationLeafAttribute other)
        {
            if (other != null && typeof(ConfirmationLeafAttributeUnsupportedMessage).IsAssignableFrom(other.GetType()))
            {
                return Equals((ConfirmationLeafAttributeUnsupportedMessage)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public ConfirmationLeafAttributeUnsupportedMessage CloneSpecific()
        {
            // The new instance already holds the fixed leaf, so nothing is copied.
            ConfirmationLeafAttributeUnsupportedMessage result = new ConfirmationLeafAttributeUnsupportedMessage();
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result;
            result = 0;
            return result;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// Returns an empty result, and no bytes are consumed.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var tempUnpacker = new PackableBase.Unpacker();
            return tempUnpacker.Result;
        }

        #region ICloneable members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion // ICloneable members
    }

    // Confirmation Leaf Attribute Unsupported Message Descriptor
    internal class _ConfirmationLeafAttributeUnsupportedMessage_Descriptor : StructureDescriptor<ConfirmationLeafAttributeUnsupportedMessage>
    {
        #region Construction

        public _ConfirmationLeafAttributeUnsupportedMessage_Descriptor()
            : base(
                "ConfirmationLeafAttributeUnsupportedMessage", "Confirmation Leaf Attribute Unsupported Message", "",
                null)
        {
        }

        #endregion // Construction

        #region Accessors

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
            };
        }

        #endregion // Accessors
    }

    // Confirmation Leaf Attribute Valid Message
    public class ConfirmationLeafAttributeValidMessage : ConfirmationLeafAttribute, IEquatable<ConfirmationLeafAttributeValidMessage>, IHasByteLength
    {
        public ConfirmationLeafAttributeValidMessage()
        {
            // The same value as the base default, but here it stays fixed because the override
            // below rejects any other.
            base.Leaf = ConfirmationLeaf.ValidMessage;
        }

        public override ConfirmationLeaf Leaf
        {
            get { return base.Leaf; }
            set {
                // Setting ValidMessage again changes nothing and sends no notification, while any
                // other value throws.
                if (value != ConfirmationLeaf.ValidMessage)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ValidMessage");
                }
            }
        }

        public virtual bool Equals(ConfirmationLeafAttributeValidMessage other)
        {
            if (other == null)
            {
                return false;
            }
            return (base.Equals(other));
        }

        /// <summary>
        /// The default subclass can also hold 0x00, yet it is never equal to an object of this
        /// type.
        /// </summary>
        public override bool Equals(ConfirmationLeafAttribute other)
        {
            if (other != null && typeof(ConfirmationLeafAttributeValidMessage).IsAssignableFrom(other.GetType()))
            {
                return Equals((ConfirmationLeafAttributeValidMessage)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public ConfirmationLeafAttributeValidMessage CloneSpecific()
        {
            // The constructor already sets ValidMessage, which is the only state this class
            // carries.
            ConfirmationLeafAttributeValidMessage result = new ConfirmationLeafAttributeValidMessage();
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result;
            result = 0;
            return result;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// No fields follow the leaf byte, so nothing is read.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var tempUnpacker = new PackableBase.Unpacker();
            return tempUnpacker.Result;
        }

        #region ICloneable members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion // ICloneable members
    }

    // Confirmation Leaf Attribute Valid Message Descriptor
    internal class _ConfirmationLeafAttributeValidMessage_Descriptor : StructureDescriptor<ConfirmationLeafAttributeValidMessage>
    {
        #region Construction

        public _ConfirmationLeafAttributeValidMessage_Descriptor()
            : base(
                "ConfirmationLeafAttributeValidMessage", "Confirmation Leaf Attribute Valid Message", "",
                null)
        {
        }

        #endregion // Construction

        #region Accessors

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field list is empty, matching this subclass's lack of fields beyond the leaf.
            return new IFieldDescriptor[]{
            };
        }

        #endregion // Accessors
    }

    // Confirmation Leaf Descriptor
    internal class _ConfirmationLeaf_Descriptor : EnumDescriptor<ConfirmationLeaf, byte>, IGetEntries
    {
        #region Construction

        public _ConfirmationLeaf_Descriptor()
            : base("ConfirmationLeaf", "Confirmation Leaf", "", false) { }

        #endregion // Construction

        #region Accessors

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The entry values 0x00, 0x01 and 0x02 match the enum members' byte values in the same
            // order.
            return new EnumEntryDescriptor<byte>[]{
                new EnumEntryDescriptor<byte>(
                    "ValidMessage",
                    "Valid Message",
                    "",
                    0x00,
                    EnumEntryOptions.None
                ),
                new EnumEntryDescriptor<byte>(
                    "InvalidMessage",
                    "Invalid Message",
                    "",
                    0x01,
                    EnumEntryOptions.None
                ),
                new EnumEntryDescriptor<byte>(
                    "UnsupportedMessage",
                    "Unsupported Message",
                    "",
                    0x02,
                    EnumEntryOptions.None
                )
            };
        }

        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }

        #endregion // Accessors
    }

}
