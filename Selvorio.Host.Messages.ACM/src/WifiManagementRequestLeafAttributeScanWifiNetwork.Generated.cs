/*
 * Represents the ScanWifiNetwork request attribute, which consists only of its leaf classifier.
 * The constructor fixes the classifier and the Leaf override rejects any other value. Every
 * serialization and comparison path reduces to the base class's behavior. The descriptor makes the
 * type known to the structure framework and reports no fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM {
    public class WifiManagementRequestLeafAttributeScanWifiNetwork : WifiManagementRequestLeafAttribute,
            IEquatable<WifiManagementRequestLeafAttributeScanWifiNetwork>, IHasByteLength {
        public WifiManagementRequestLeafAttributeScanWifiNetwork() {
            base.Leaf = WifiManagementLeaf.ScanWifiNetwork;
        }
        /// <summary>
        /// Values other than ScanWifiNetwork cause an exception. The correct value is accepted
        /// without being written back.
        /// </summary>
        public override WifiManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if (!value.Equals(WifiManagementLeaf.ScanWifiNetwork)) {
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ScanWifiNetwork");
                }
            }
        }

        /// <summary>
        /// False for null. Otherwise the base comparison is the whole answer, because no fields are
        /// declared here.
        /// </summary>
        public virtual Boolean Equals(WifiManagementRequestLeafAttributeScanWifiNetwork other) {
            if (other == null) {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Only this type or a subclass reaches the typed comparison. Every other argument, null
        /// included, is unequal.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other) {
            if (other != null && typeof(WifiManagementRequestLeafAttributeScanWifiNetwork).IsAssignableFrom(other.GetType())) {
                return this.Equals((WifiManagementRequestLeafAttributeScanWifiNetwork) other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
        }
        public WifiManagementRequestLeafAttributeScanWifiNetwork CloneSpecific() {
            var result = new WifiManagementRequestLeafAttributeScanWifiNetwork();
            return result;
        }
        /// <summary>
        /// Returns 0 because the attribute has no payload.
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
        /// Takes nothing from the stream and returns the result of an unpacker that recorded no
        /// errors.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }
        
        /// <summary>
        /// A clone is just a new instance, since there is no state to carry over.
        /// </summary>
        public override Object Clone() {
            return CloneSpecific();
        }
    }
    internal class _WifiManagementRequestLeafAttributeScanWifiNetwork_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeScanWifiNetwork> {
        public _WifiManagementRequestLeafAttributeScanWifiNetwork_Descriptor()
            : base("WifiManagementRequestLeafAttributeScanWifiNetwork", "Wifi Management Request Leaf Attribute Scan Wifi Network", "", null) {
        }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {};
        }
    }
}
