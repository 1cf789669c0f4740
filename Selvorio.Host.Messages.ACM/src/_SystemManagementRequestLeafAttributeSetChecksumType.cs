/*
 * Defines a system-management request leaf for SetChecksumType that carries a single
 * AcmChecksumType value after the base portion. The constructor fixes the classifier, and the Leaf
 * override refuses any other value. ChecksumType raises PropertyChanged only on real changes. Pack
 * writes the value as one byte, GetSpecificByteLength reports that one byte, and
 * UnpackClassifiedFields reads it back in the same position, so these three must change together.
 * Equality, cloning and the printed description all include the checksum type after the base
 * state.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for setting the checksum algorithm for bootloader files.
    /// </summary>
    public class SystemManagementRequestLeafAttributeSetChecksumType 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeSetChecksumType>, IHasByteLength
    {

		#region Fields

        /// <summary>
        /// Backing store for ChecksumType; it starts as None, which matches the default declared by
        /// the field descriptor.
        /// </summary>
        private AcmChecksumType checksumType;

		#endregion

		#region Constructor

        public SystemManagementRequestLeafAttributeSetChecksumType()
        {
			#region Variable initializations
                checksumType = AcmChecksumType.None;
			#endregion
            // The classifier is written to the base directly because the override's setter below
            // never stores a value.
            base.Leaf = SystemManagementLeaf.SetChecksumType;
        }

        /// <summary>
        /// Chains to the parameterless constructor so that the classifier and the None default are
        /// in place before the property is set. Passing None therefore raises no PropertyChanged,
        /// because the value is unchanged.
        /// </summary>
        public SystemManagementRequestLeafAttributeSetChecksumType(AcmChecksumType checksumType)
            : this()
        {
            this.ChecksumType = checksumType;
        }
		#endregion


		#region Properties
		#region ChecksumType

        public AcmChecksumType ChecksumType
        {
            get
            {
                return checksumType;
            }
            set
            {
                // Equal values return early, so listeners are notified only when the stored value
                // actually changes.
                if (value == this.ChecksumType)     // No Change
                    return;

                checksumType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChecksumType"));
            }
        }
		#endregion
        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
				   // Re-assigning SetChecksumType is a no-op; any other leaf throws
				   // MetaStructureFrameworkOperationException.
				   if (value != SystemManagementLeaf.SetChecksumType)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetChecksumType");
            }
        }

        #endregion

		#region IEquatable Members

        /// <summary>
        /// The base state is compared first and ChecksumType second; both must match for the result
        /// to be true.
        /// </summary>
        public virtual bool Equals(SystemManagementRequestLeafAttributeSetChecksumType other)
        {
           if (other == null)
               return false;

           if (! base.Equals(other) )
               return false;

             if (!this.ChecksumType.Equals(other.ChecksumType))
                return false;

           return true;
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // Null or an unrelated leaf type gives false; this type or a subclass is cast and
           // compared field by field in the typed overload.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeSetChecksumType).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeSetChecksumType)other)
               : false;
        }

		#endregion


		#region Pack/Unpack methods

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The enum is written as one byte right after the base bytes. UnpackClassifiedFields
            // reads it back from the same position.
            writer.Write((byte)this.ChecksumType);
        }

		#endregion

		#region Copy functions

        public SystemManagementRequestLeafAttributeSetChecksumType CloneSpecific()
        {
            SystemManagementRequestLeafAttributeSetChecksumType result = new SystemManagementRequestLeafAttributeSetChecksumType();

            // Copying through the property raises PropertyChanged on the clone whenever the source
            // value differs from None.
            result.ChecksumType = this.ChecksumType;

            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // One byte, the width of the ChecksumType value that Pack writes.
            int byteLength =  (int)(1);
            return byteLength;
        }

        int IHasByteLength.IGetByteLength()
        {
            return (int)GetByteLength();
        }
		#endregion

		#region Print functions

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            #region Fields
            // The checksum type is printed after the base description, using the same indent.
            PrintableBase.PrintField("Checksum Type", this.ChecksumType, builder, indent, FieldDisplayMode.None);
            #endregion
        }

		#endregion

		#region IUnpackable Specific Members

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			#region ChecksumType
            try
            {
				// The cast accepts any byte from 0 to 255, including values with no named
				// AcmChecksumType member.
				this.ChecksumType = (AcmChecksumType)reader.ReadByte();
            }
            catch (Exception e)
            {
                 // A failed read is passed to the unpacker with the field name and the stream
                 // instead of propagating, and the method still returns unpacker.Result.
                 unpacker.HandleException(e, "ChecksumType", reader.BaseStream);

            }
			#endregion
            return unpacker.Result;
        }

		#endregion

		#region IClonable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

}
