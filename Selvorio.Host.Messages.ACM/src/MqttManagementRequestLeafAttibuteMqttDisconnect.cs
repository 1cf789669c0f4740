/*
 * Defines the MQTT disconnect kind of management request leaf attribute, which adds no fields to
 * what the base class holds, and a framework descriptor that lists no fields. The constructor
 * fixes the leaf classifier to MqttDisconnect, and the Leaf setter refuses any other value.
 * Packing, unpacking, length and description therefore either defer to the base or add nothing.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Utilities;
    
    
    public class MqttManagementRequestLeafAttributeMqttDisconnect : MqttManagementRequestLeafAttribute, IEquatable<MqttManagementRequestLeafAttributeMqttDisconnect>, IHasByteLength {
        
        public MqttManagementRequestLeafAttributeMqttDisconnect() : 
                base() {
            base.Leaf = MqttManagementLeaf.MqttDisconnect;
        }
        
        public override Selvorio.Host.Messages.ACM.MqttManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            // Setting MqttDisconnect again returns without touching the base, and any other leaf
            // throws, so the classifier set in the constructor can never change.
            set {
                if ((value != MqttManagementLeaf.MqttDisconnect)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttDisconnect");
                }
            }
        }
        
        public virtual bool Equals(MqttManagementRequestLeafAttributeMqttDisconnect other) {
            if ((other == null)) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// IsAssignableFrom accepts this type and any subclass, so a leaf attribute of a different
        /// kind compares unequal instead of failing the cast below.
        /// </summary>
        public override bool Equals(MqttManagementRequestLeafAttribute other) {
            if (((other != null) 
                        && typeof(MqttManagementRequestLeafAttributeMqttDisconnect).IsAssignableFrom(other.GetType()))) {
                return this.Equals(((MqttManagementRequestLeafAttributeMqttDisconnect)(other)));
            }
            else {
                return false;
            }
        }
        
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
        }
        
        /// <summary>
        /// There are no fields to copy, so a new instance with its constructor-set leaf is the
        /// whole clone.
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttDisconnect CloneSpecific() {
            MqttManagementRequestLeafAttributeMqttDisconnect result = new MqttManagementRequestLeafAttributeMqttDisconnect();
            return result;
        }
        
        /// <summary>
        /// The disconnect request adds zero bytes, so its total byte length is the base length
        /// alone.
        /// </summary>
        protected override int GetSpecificByteLength() {
            int val = 0;
            return val;
        }
        
        int Utilities.IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
        }
        
        /// <summary>
        /// Nothing is read from the reader, and the result of a new, unused unpacker is returned as
        /// it is.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }
        
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
    
    internal class _MqttManagementRequestLeafAttributeMqttDisconnect_Descriptor : StructureDescriptor<MqttManagementRequestLeafAttributeMqttDisconnect> {
        
        public _MqttManagementRequestLeafAttributeMqttDisconnect_Descriptor() : 
                base("MqttManagementRequestLeafAttributeMqttDisconnect", "MQTT Management Request Leaf Attfribute MQTT Disconnect", "", null) {
        }
        
        /// <summary>
        /// An empty array, because this type exposes no fields of its own to the framework.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[0];
        }
    }
}
