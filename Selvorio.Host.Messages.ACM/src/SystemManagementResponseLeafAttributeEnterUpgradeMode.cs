/*
 * Represents the response to an EnterUpgradeMode request, which carries one AcmReturnCode after
 * the classifier byte. Its Leaf override pins the classifier, so the instance always packs as
 * EnterUpgradeMode. Pack and UnpackClassifiedFields handle the return code in the same single-byte
 * position, and GetSpecificByteLength reports that one byte. The descriptor classes below expose
 * ReturnCode as the only type-specific field.
 */
namespace Selvorio.Host.Messages.ACM
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    #endregion

    public class SystemManagementResponseLeafAttributeEnterUpgradeMode : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeEnterUpgradeMode>, IHasByteLength
    {
        /// <summary>
        /// Starts as Success, set by the constructor without notification.
        /// </summary>
        private AcmReturnCode returnCode;
        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // Notifies only on real changes.
                if (value == ReturnCode)
                    return;
                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                // The matching value is accepted and not stored, because the constructor already
                // stored it through base.Leaf. Any other value throws, and during ValidatedUnpack
                // that exception is recorded as a Leaf error.
                if (!(value == SystemManagementLeaf.EnterUpgradeMode))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EnterUpgradeMode");
                }
            }
        }

        public SystemManagementResponseLeafAttributeEnterUpgradeMode()
        {
            // Sets the backing fields directly, so a new instance raises no PropertyChanged
            // events.
            returnCode = AcmReturnCode.Success;
            base.Leaf = SystemManagementLeaf.EnterUpgradeMode;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then assigns through the property. Passing
        /// Success changes nothing and raises no event.
        /// </summary>
        public SystemManagementResponseLeafAttributeEnterUpgradeMode(AcmReturnCode returnCode) : this()
        {
            ReturnCode = returnCode;
        }

        public virtual bool Equals(SystemManagementResponseLeafAttributeEnterUpgradeMode other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            // Equal only when the classifier and the return code both match.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        [ExcludeFromCodeCoverage]
        public override bool Equals(SystemManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass of it. Other response attribute types compare
            // unequal.
            if (other != null && typeof(SystemManagementResponseLeafAttributeEnterUpgradeMode).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementResponseLeafAttributeEnterUpgradeMode)other);

            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Written immediately after the classifier byte, for two bytes in total, which matches
            // GetByteLength.
            writer.Write((byte)ReturnCode);
        }

        public SystemManagementResponseLeafAttributeEnterUpgradeMode CloneSpecific()
        {
            // Only ReturnCode needs copying; the classifier comes from the constructor.
            var newInstance = new SystemManagementResponseLeafAttributeEnterUpgradeMode();
            newInstance.ReturnCode = ReturnCode;
            return newInstance;
        }

        protected override int GetSpecificByteLength()
        {
            // Counts the single ReturnCode byte. It must change together with Pack and the unpack
            // code.
            return 1;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // A failed read of the return code is recorded with the field name "ReturnCode", and
            // the previous value stays in place.
            var unpacker = new PackableBase.Unpacker();
            try
            {

                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }

        [ExcludeFromCodeCoverage]
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// The only field descriptor is for ReturnCode. The classifier is covered by the parent
    /// descriptor.
    /// </summary>
    internal class _SystemManagementResponseLeafAttributeEnterUpgradeMode_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeEnterUpgradeMode>
    {
        public _SystemManagementResponseLeafAttributeEnterUpgradeMode_Descriptor()
            : base("SystemManagementResponseLeafAttributeEnterUpgradeMode", "System Management Response Leaf Attribute Enter Upgrade Mode", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                    {
                        new SystemManagementResponseLeafAttributeEnterUpgradeMode_ReturnCodeFieldDescriptor(),
                    };
        }
    }

    #region Field descriptors

    /// <summary>
    /// Gets and sets ReturnCode through the property, so a set raises a change event only when the
    /// value differs.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeEnterUpgradeMode_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeEnterUpgradeMode>
    {
        public SystemManagementResponseLeafAttributeEnterUpgradeMode_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

        public override AcmReturnCode GetValue(SystemManagementResponseLeafAttributeEnterUpgradeMode parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeEnterUpgradeMode parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }

    }

    #endregion
}
