/*
 * Holds a request attribute that identifies the GetWifiMacAddress leaf and nothing more. The
 * constructor assigns the classifier, and the overridden Leaf property refuses any other value
 * afterwards. Byte length, packing, unpacking, description and equality therefore reduce to the
 * base class's handling of the leaf. The descriptor gives the framework the type's name and
 * display name and an empty field list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM {
    public class WifiManagementRequestLeafAttributeGetWifiMacAddress : WifiManagementRequestLeafAttribute,
            IEquatable<WifiManagementRequestLeafAttributeGetWifiMacAddress>, IHasByteLength {
        public WifiManagementRequestLeafAttributeGetWifiMacAddress() {
            base.Leaf = WifiManagementLeaf.GetWifiMacAddress;
        }
        /// <summary>
        /// The setter only validates and never assigns. The same leaf is ignored and a different
        /// one throws, which keeps the classifier constant.
        /// </summary>
        public override WifiManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if (!value.Equals(WifiManagementLeaf.GetWifiMacAddress)) {
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetWifiMacAddress");
                }
            }
        }

        /// <summary>
        /// A null argument gives false. Otherwise the base decides equality, because this type adds
        /// no fields.
        /// </summary>
        public virtual Boolean Equals(WifiManagementRequestLeafAttributeGetWifiMacAddress other) {
            if (other == null) {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// The argument must be this type or derived from it before the typed comparison runs. Any
        /// other attribute is treated as unequal.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other) {
            if (other != null && typeof(WifiManagementRequestLeafAttributeGetWifiMacAddress).IsAssignableFrom(other.GetType())) {
                return this.Equals((WifiManagementRequestLeafAttributeGetWifiMacAddress) other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
        }
        public WifiManagementRequestLeafAttributeGetWifiMacAddress CloneSpecific() {
            var result = new WifiManagementRequestLeafAttributeGetWifiMacAddress();
            return result;
        }
        /// <summary>
        /// Returns 0, so GetByteLength reflects only what the base packs.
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
        /// Reads no bytes because no classified fields exist, and returns the empty unpacker's
        /// result.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }
        
        /// <summary>
        /// A newly constructed object already matches any other instance of this type, so cloning
        /// copies nothing.
        /// </summary>
        public override Object Clone() {
            return CloneSpecific();
        }
    }
    internal class _WifiManagementRequestLeafAttributeGetWifiMacAddress_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeGetWifiMacAddress> {
        public _WifiManagementRequestLeafAttributeGetWifiMacAddress_Descriptor()
            : base("WifiManagementRequestLeafAttributeGetWifiMacAddress", "Wifi Management Request Leaf Attribute Get Wifi Mac Address", "", null) {
        }

        /// <summary>
        /// No fields to expose, so the array is empty.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {};
        }
    }
}
