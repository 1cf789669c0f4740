/*
 * Represents a request attribute that has no payload of its own: the only state is the leaf
 * classifier, which the constructor fixes to GetStaStatus. Packing, length, description and
 * equality all pass through to the base class. The descriptor class registers the type with the
 * structure framework under its name and lists no fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM {
    public class WifiManagementRequestLeafAttributeGetStaStatus : WifiManagementRequestLeafAttribute,
            IEquatable<WifiManagementRequestLeafAttributeGetStaStatus>, IHasByteLength {
        public WifiManagementRequestLeafAttributeGetStaStatus() {
            base.Leaf = WifiManagementLeaf.GetStaStatus;
        }
        /// <summary>
        /// The setter never stores anything. Assigning GetStaStatus is a silent no-op and any other
        /// value throws, so the classifier set in the constructor cannot change.
        /// </summary>
        public override WifiManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if (!value.Equals(WifiManagementLeaf.GetStaStatus)) {
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetStaStatus");
                }
            }
        }

        /// <summary>
        /// A null argument is unequal. Any non-null argument of this type is judged by the base
        /// comparison alone, because no extra fields exist.
        /// </summary>
        public virtual Boolean Equals(WifiManagementRequestLeafAttributeGetStaStatus other) {
            if (other == null) {
                return false;
            }
            return base.Equals(other);
        }

        public override Boolean Equals(WifiManagementRequestLeafAttribute other) {
            // IsAssignableFrom also accepts subclasses of this type and routes them to the typed
            // overload. Any other leaf attribute compares unequal.
            if (other != null && typeof(WifiManagementRequestLeafAttributeGetStaStatus).IsAssignableFrom(other.GetType())) {
                return this.Equals((WifiManagementRequestLeafAttributeGetStaStatus) other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
        }
        public WifiManagementRequestLeafAttributeGetStaStatus CloneSpecific() {
            var result = new WifiManagementRequestLeafAttributeGetStaStatus();
            return result;
        }
        /// <summary>
        /// Adds zero bytes, so the reported length is only the base's share.
        /// </summary>
        protected override Int32 GetSpecificByteLength() {
            var length = 0;
            return length;
        }

        Int32 IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, String indent) {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// No fields follow the leaf, so nothing is consumed from the reader and a fresh unpacker's
        /// result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }
        
        /// <summary>
        /// A new instance is enough for a clone, since the fixed leaf is the only state.
        /// </summary>
        public override Object Clone() {
            return CloneSpecific();
        }
    }
    internal class _WifiManagementRequestLeafAttributeGetStaStatus_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeGetStaStatus> {
        public _WifiManagementRequestLeafAttributeGetStaStatus_Descriptor()
            : base("WifiManagementRequestLeafAttributeGetStaStatus", "Wifi Management Request Leaf Attribute Get Sta Status", "", null) {
        }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {};
        }
    }
}
