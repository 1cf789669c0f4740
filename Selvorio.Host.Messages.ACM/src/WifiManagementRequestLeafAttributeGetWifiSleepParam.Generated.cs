/*
 * Defines a request attribute with no fields of its own, keyed by the GetWifiSleepParam leaf,
 * which is set at construction and cannot be changed afterwards. Serialization and description
 * call straight through to the base, and the length and unpack overrides add nothing. Equality
 * accepts this type or a subtype and then defers to the base. The descriptor class exposes the
 * type to the structure framework with no field descriptors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM {
    public class WifiManagementRequestLeafAttributeGetWifiSleepParam : WifiManagementRequestLeafAttribute,
            IEquatable<WifiManagementRequestLeafAttributeGetWifiSleepParam>, IHasByteLength {
        public WifiManagementRequestLeafAttributeGetWifiSleepParam() {
            base.Leaf = WifiManagementLeaf.GetWifiSleepParam;
        }
        /// <summary>
        /// Any value other than GetWifiSleepParam throws. The matching value is accepted but not
        /// stored, since the base already holds it.
        /// </summary>
        public override WifiManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if (!value.Equals(WifiManagementLeaf.GetWifiSleepParam)) {
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetWifiSleepParam");
                }
            }
        }

        /// <summary>
        /// A null argument is unequal. Every non-null instance is compared only by the base, as no
        /// fields exist here.
        /// </summary>
        public virtual Boolean Equals(WifiManagementRequestLeafAttributeGetWifiSleepParam other) {
            if (other == null) {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Attributes of unrelated leaf types never match. Instances of this type or a subtype are
        /// cast and compared through the typed overload.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other) {
            if (other != null && typeof(WifiManagementRequestLeafAttributeGetWifiSleepParam).IsAssignableFrom(other.GetType())) {
                return this.Equals((WifiManagementRequestLeafAttributeGetWifiSleepParam) other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
        }
        public WifiManagementRequestLeafAttributeGetWifiSleepParam CloneSpecific() {
            var result = new WifiManagementRequestLeafAttributeGetWifiSleepParam();
            return result;
        }
        /// <summary>
        /// Contributes no bytes beyond the base's.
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
        /// With nothing after the leaf, the method consumes no input and reports the result of an
        /// unused unpacker.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }
        
        /// <summary>
        /// Construction alone reproduces the fixed leaf, so the clone carries no copied state.
        /// </summary>
        public override Object Clone() {
            return CloneSpecific();
        }
    }
    internal class _WifiManagementRequestLeafAttributeGetWifiSleepParam_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeGetWifiSleepParam> {
        public _WifiManagementRequestLeafAttributeGetWifiSleepParam_Descriptor()
            : base("WifiManagementRequestLeafAttributeGetWifiSleepParam", "Wifi Management Request Leaf Attribute Get Wifi Sleep Param", "", null) {
        }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {};
        }
    }
}
