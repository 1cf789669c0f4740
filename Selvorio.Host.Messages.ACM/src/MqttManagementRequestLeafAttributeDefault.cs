/*
 * Fallback subtype for leaf values that have no dedicated subtype. It carries no fields beyond the
 * leaf byte, so packing, description and byte length all come down to the base class. StaticUnpack
 * creates it and then overwrites Leaf with the value read from the stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class MqttManagementRequestLeafAttributeDefault : MqttManagementRequestLeafAttribute, IEquatable<MqttManagementRequestLeafAttributeDefault>, IHasByteLength
    {
        public MqttManagementRequestLeafAttributeDefault()
        {
            // Only a starting value, since StaticUnpack and CloneSpecific both assign Leaf after
            // construction.
            this.Leaf = MqttManagementLeaf.MqttConnect;
        }

        public virtual bool Equals(MqttManagementRequestLeafAttributeDefault other)
        {
            if ((object)other == null) { return false; }
            if (base.Equals((MqttManagementRequestLeafAttribute)other) == false) { return false; }
            return true;
        }

        /// <summary>
        /// The IsAssignableFrom check makes other subtypes compare unequal even with the same Leaf,
        /// while Default itself or a class derived from it goes on to the leaf comparison.
        /// </summary>
        public override bool Equals(MqttManagementRequestLeafAttribute other)
        {
            if ((object)other != null && typeof(MqttManagementRequestLeafAttributeDefault).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((MqttManagementRequestLeafAttributeDefault)other);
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

        /// <summary>
        /// Copies the single leaf value into a new instance.
        /// </summary>
        public MqttManagementRequestLeafAttributeDefault CloneSpecific()
        {
            MqttManagementRequestLeafAttributeDefault _Result = new MqttManagementRequestLeafAttributeDefault();
            _Result.Leaf = this.Leaf;
            return _Result;
        }

        /// <summary>
        /// No bytes follow the leaf, so GetByteLength returns 1 for this type.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int specificLength = 0;
            return specificLength;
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
        /// Reads nothing and returns a new Unpacker's result, so the stream stays positioned right
        /// after the leaf byte.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _Unpacker = new PackableBase.Unpacker();
            return _Unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class _MqttManagementRequestLeafAttributeDefault_Descriptor
        : StructureDescriptor<
            Selvorio.Host.Messages.ACM.MqttManagementRequestLeafAttributeDefault
        >
    {
        public _MqttManagementRequestLeafAttributeDefault_Descriptor()
            : base(
                "MqttManagementRequestLeafAttributeDefault",
                "MQTT Management Request Leaf Attfribute Default", 
                "", 
                (ILengthFieldInfo)null
            )
        { 
        }

        /// <summary>
        /// The list is empty because the leaf field is already given by the parent descriptor's
        /// common fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() 
        {
            return new IFieldDescriptor[] {
            };
        }
    }
}
