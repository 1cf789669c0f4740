/*
 * Represents the SoftwareReset case of a system management request, a subclass whose classifier is
 * fixed and which carries no fields of its own. Packing, describing and length counting all defer
 * to the base class and add nothing, so the packed form is the base output alone. A companion
 * structure descriptor reports an empty field list.
 */
namespace Selvorio.Host.Messages.ACM
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    #endregion

    /// <summary>
    /// Concrete request attribute locked to the SoftwareReset classifier.
    /// </summary>
    public class SystemManagementRequestLeafAttributeSoftwareReset : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeSoftwareReset>, IHasByteLength
    {
        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                // Assigning SoftwareReset is accepted and changes nothing, because the constructor
                // already stored it. Any other value throws, so generic code that sets Leaf on
                // this instance cannot retype it.
                if (!(value == SystemManagementLeaf.SoftwareReset))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SoftwareReset");
                }
            }
        }

        public SystemManagementRequestLeafAttributeSoftwareReset()
        {
            // Writes through base.Leaf because this class's own Leaf setter never stores a value.
            base.Leaf = SystemManagementLeaf.SoftwareReset;
        }

        public virtual bool Equals(SystemManagementRequestLeafAttributeSoftwareReset other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            // There are no extra fields, so equality rests on the base comparison alone.
            return base.Equals(other);
        }

        [ExcludeFromCodeCoverage]
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // Accepts this type or a subclass of it. An attribute of any other leaf type compares
            // unequal, even when the base fields match.
            if (other != null && typeof(SystemManagementRequestLeafAttributeSoftwareReset).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementRequestLeafAttributeSoftwareReset)other);

            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public SystemManagementRequestLeafAttributeSoftwareReset CloneSpecific()
        {
            // A fresh instance is a full copy, since the classifier is fixed by the constructor
            // and there is no other state to carry over.
            return new SystemManagementRequestLeafAttributeSoftwareReset();
        }

        protected override int GetSpecificByteLength()
        {
            // Contributes zero bytes, so GetByteLength equals the base class's common length.
            return 0;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Nothing follows the classifier, so the result is empty and no bytes are read.
            var unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        [ExcludeFromCodeCoverage]
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Structure descriptor for the SoftwareReset request. Its field list is empty because the
    /// classifier is described by the parent type's descriptor.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeSoftwareReset_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeSoftwareReset>
    {
        public _SystemManagementRequestLeafAttributeSoftwareReset_Descriptor()
            : base("SystemManagementRequestLeafAttributeSoftwareReset", "System Management Request Leaf Attribute Software Reset", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                    {

                    };
        }
    }

    #region Field descriptors

    #endregion
}
