/*
 * Represents the fallback system management response for leaf values that have no dedicated
 * subclass. It carries no fields beyond the classifier, and unlike its sibling subclasses it
 * leaves Leaf writable, so whatever classifier was read is kept and packed again unchanged. The
 * StaticUnpack fallback path and the descriptor's unclassified entry both refer to this type.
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
    using Selvorio.Host.Messages.ACM;
    using Selvorio.Host.Messages;
    #endregion

    /// <summary>
    /// Concrete response attribute that accepts any Leaf value.
    /// </summary>
    public class SystemManagementResponseLeafAttributeDefault : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeDefault>, IHasByteLength
    {
        public SystemManagementResponseLeafAttributeDefault()
        {
            // The base constructor already chose PowerUp, so the setter returns early and raises
            // no change event.
            Leaf = SystemManagementLeaf.PowerUp;
        }

        public virtual bool Equals(SystemManagementResponseLeafAttributeDefault other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            // Equality comes down to the classifier alone, so two Default instances holding
            // different unrecognised leaves compare unequal.
            return base.Equals(other);
        }

        [ExcludeFromCodeCoverage]
        public override bool Equals(SystemManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass of it. Any other response attribute type compares
            // unequal.
            if (other != null && typeof(SystemManagementResponseLeafAttributeDefault).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementResponseLeafAttributeDefault)other);

            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Leaf must be copied here because it varies between instances, unlike subclasses whose
        /// constructor fixes it.
        /// </summary>
        public SystemManagementResponseLeafAttributeDefault CloneSpecific()
        {
            var clone = new SystemManagementResponseLeafAttributeDefault();
            clone.Leaf = Leaf;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Contributes zero bytes, so the packed length is just the one classifier byte.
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
            // Nothing follows the classifier, so this returns an empty result without reading.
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
    /// Structure descriptor with no fields of its own. The classifier belongs to the parent
    /// descriptor.
    /// </summary>
    internal class _SystemManagementResponseLeafAttributeDefault_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeDefault>
    {
        public _SystemManagementResponseLeafAttributeDefault_Descriptor()
            : base("SystemManagementResponseLeafAttributeDefault", "System Management Response Leaf Attribute Default", "", null)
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
