/*
 * Describes a request attribute whose whole content is the GetWifiBand leaf classifier, which the
 * constructor sets and the Leaf override locks. It carries no fields. Pack, WriteDescription and
 * the equality checks defer to the base, and both the byte count and the unpack step contribute
 * nothing. The accompanying descriptor names the type for the framework and reports an empty field
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM {
    public class WifiManagementRequestLeafAttributeGetWifiBand : WifiManagementRequestLeafAttribute,
            IEquatable<WifiManagementRequestLeafAttributeGetWifiBand>, IHasByteLength {
        public WifiManagementRequestLeafAttributeGetWifiBand() {
            base.Leaf = WifiManagementLeaf.GetWifiBand;
        }
        /// <summary>
        /// Reading returns the base value. Writing GetWifiBand does nothing, and writing any other
        /// leaf raises MetaStructureFrameworkOperationException.
        /// </summary>
        public override WifiManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if (!value.Equals(WifiManagementLeaf.GetWifiBand)) {
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetWifiBand");
                }
            }
        }

        /// <summary>
        /// Returns false on null. Otherwise the base comparison decides, because there is nothing
        /// further to compare.
        /// </summary>
        public virtual Boolean Equals(WifiManagementRequestLeafAttributeGetWifiBand other) {
            if (other == null) {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// The runtime type check lets instances of this class or a subclass through to the typed
        /// Equals. Every other attribute yields false.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other) {
            if (other != null && typeof(WifiManagementRequestLeafAttributeGetWifiBand).IsAssignableFrom(other.GetType())) {
                return this.Equals((WifiManagementRequestLeafAttributeGetWifiBand) other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
        }
        public WifiManagementRequestLeafAttributeGetWifiBand CloneSpecific() {
            var result = new WifiManagementRequestLeafAttributeGetWifiBand();
            return result;
        }
        /// <summary>
        /// Zero, because nothing is packed beyond what the base writes.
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
        /// The reader is left untouched. An unpacker with no recorded errors supplies the result.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }
        
        /// <summary>
        /// Returns a fresh instance instead of copying fields, since the constructor already
        /// restores the only state, the leaf.
        /// </summary>
        public override Object Clone() {
            return CloneSpecific();
        }
    }
    internal class _WifiManagementRequestLeafAttributeGetWifiBand_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeGetWifiBand> {
        public _WifiManagementRequestLeafAttributeGetWifiBand_Descriptor()
            : base("WifiManagementRequestLeafAttributeGetWifiBand", "Wifi Management Request Leaf Attribute Get Wifi Band", "", null) {
        }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {};
        }
    }
}
