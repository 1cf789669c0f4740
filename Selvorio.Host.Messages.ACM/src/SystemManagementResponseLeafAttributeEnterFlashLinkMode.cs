/*
 * Represents the response to an EnterFlashLinkMode request, carrying a single AcmReturnCode after
 * the classifier byte. The Leaf override fixes the classifier, so instances cannot be retyped
 * after construction. Packing writes the classifier and then the return code, one byte each, and
 * UnpackClassifiedFields reads the return code back in the same position. A structure descriptor
 * and a field descriptor expose ReturnCode for metadata-driven access.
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

    public class SystemManagementResponseLeafAttributeEnterFlashLinkMode : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeEnterFlashLinkMode>, IHasByteLength
    {
        /// <summary>
        /// Defaults to Success in the constructor, so a response that was built but not unpacked
        /// reports Success.
        /// </summary>
        private AcmReturnCode returnCode;
        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // An unchanged value raises no PropertyChanged event.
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
                // Passing EnterFlashLinkMode is a silent no-op, which is what StaticUnpack and
                // ValidatedUnpack rely on. Any other value throws, because the classifier is tied
                // to this type.
                if (!(value == SystemManagementLeaf.EnterFlashLinkMode))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EnterFlashLinkMode");
                }
            }
        }

        public SystemManagementResponseLeafAttributeEnterFlashLinkMode()
        {
            // Both fields are assigned directly, bypassing the ReturnCode setter and the Leaf
            // override, so construction raises no change events.
            returnCode = AcmReturnCode.Success;
            base.Leaf = SystemManagementLeaf.EnterFlashLinkMode;
        }

        /// <summary>
        /// Runs the default constructor first, so the leaf is already fixed. Assigning Success here
        /// raises no event, because it equals the default.
        /// </summary>
        public SystemManagementResponseLeafAttributeEnterFlashLinkMode(AcmReturnCode returnCode) : this()
        {
            ReturnCode = returnCode;
        }

        public virtual bool Equals(SystemManagementResponseLeafAttributeEnterFlashLinkMode other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            // Requires both the classifier and the return code to match.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        [ExcludeFromCodeCoverage]
        public override bool Equals(SystemManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass of it. Other response attribute types compare
            // unequal.
            if (other != null && typeof(SystemManagementResponseLeafAttributeEnterFlashLinkMode).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementResponseLeafAttributeEnterFlashLinkMode)other);

            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The return code is packed as a single byte right after the classifier, giving 2
            // bytes in total.
            writer.Write((byte)ReturnCode);
        }

        public SystemManagementResponseLeafAttributeEnterFlashLinkMode CloneSpecific()
        {
            // Leaf is not copied: the constructor fixes it, and the setter would reject nothing
            // else anyway.
            var newInstance = new SystemManagementResponseLeafAttributeEnterFlashLinkMode();
            newInstance.ReturnCode = ReturnCode;
            return newInstance;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for ReturnCode. This must stay in step with Pack and
            // UnpackClassifiedFields.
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
            // Reads the one byte that follows the classifier. A failed read is recorded under
            // "ReturnCode" rather than thrown, and the property keeps its earlier value.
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
    /// Lists ReturnCode only, since Leaf is described by the parent's classified descriptor.
    /// </summary>
    internal class _SystemManagementResponseLeafAttributeEnterFlashLinkMode_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeEnterFlashLinkMode>
    {
        public _SystemManagementResponseLeafAttributeEnterFlashLinkMode_Descriptor()
            : base("SystemManagementResponseLeafAttributeEnterFlashLinkMode", "System Management Response Leaf Attribute Enter Flash Link Mode", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                    {
                        new SystemManagementResponseLeafAttributeEnterFlashLinkMode_ReturnCodeFieldDescriptor(),
                    };
        }
    }

    #region Field descriptors

    /// <summary>
    /// Gives metadata-driven code get and set access to ReturnCode. The setter goes through the
    /// property, so change notification still applies.
    /// </summary>
    internal class SystemManagementResponseLeafAttributeEnterFlashLinkMode_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeEnterFlashLinkMode>
    {
        public SystemManagementResponseLeafAttributeEnterFlashLinkMode_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

        public override AcmReturnCode GetValue(SystemManagementResponseLeafAttributeEnterFlashLinkMode parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeEnterFlashLinkMode parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }

    }

    #endregion
}
