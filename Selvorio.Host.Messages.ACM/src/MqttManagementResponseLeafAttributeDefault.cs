/*
 * Serves as the fallback response attribute that StaticUnpack builds for any classifier value
 * without its own subtype. Unlike the other subtypes it does not lock Leaf, so it keeps whatever
 * classifier was read, and it adds no fields: it packs only the classifier byte and reads nothing
 * more.
 */
using System;
using System.Text;
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class MqttManagementResponseLeafAttributeDefault: MqttManagementResponseLeafAttribute, IEquatable<MqttManagementResponseLeafAttributeDefault>, IHasByteLength
    {
        public MqttManagementResponseLeafAttributeDefault()
        {
            // A starting value only; because Leaf is not overridden here, StaticUnpack can replace
            // it with any classifier.
            base.Leaf = MqttManagementLeaf.MqttConnect;
        }
        public virtual bool Equals(MqttManagementResponseLeafAttributeDefault other)
        {
            if (other == null) return false;
            // Equality rests only on Leaf, since this type has no fields of its own.
            return base.Equals(other);
        }
        public override bool Equals(MqttManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom also accepts derived types; null and other subtypes of the base
            // class give false.
            if (other != null && typeof (MqttManagementResponseLeafAttributeDefault).IsAssignableFrom( other.GetType()))
            {
                return Equals((MqttManagementResponseLeafAttributeDefault)other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// A variant of Clone() that returns the more specific type MqttManagementResponseLeafAttributeDefault.
        /// </summary>
        public MqttManagementResponseLeafAttributeDefault CloneSpecific()
        {
            MqttManagementResponseLeafAttributeDefault copy = new MqttManagementResponseLeafAttributeDefault();
            // Copying Leaf is needed here, because the constructor sets MqttConnect and this type
            // may hold any classifier value.
            copy.Leaf = Leaf;
            return copy;
        }

        protected override int GetSpecificByteLength()
        {
            // No bytes beyond the classifier, so the total from GetByteLength is 1.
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
            // Reads nothing from the stream and returns an empty result.
            Unpacker unpacker = new Unpacker();
            return unpacker.Result;
        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    internal class _MqttManagementResponseLeafAttributeDefault_Descriptor
        : StructureDescriptor<MqttManagementResponseLeafAttributeDefault>
    {
        public _MqttManagementResponseLeafAttributeDefault_Descriptor()
            : base("MqttManagementResponseLeafAttributeDefault", "MQTT Management Response Leaf Attribute Default", "")
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty, since the only field is the common Leaf classifier described by the base
            // descriptor.
            return new IFieldDescriptor[] {
                };
        }
    }
}
