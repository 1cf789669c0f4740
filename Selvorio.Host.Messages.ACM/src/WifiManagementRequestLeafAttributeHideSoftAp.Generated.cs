/*
 * Models the HideSoftAp request attribute. It carries one enum field, Hidden, packed as a single
 * byte after whatever the base writes for the leaf classifier. Pack and UnpackClassifiedFields
 * must handle Hidden in the same position and width so that a packed attribute reads back equal.
 * The property raises change notifications only when the value actually changes. Two descriptor
 * classes let the framework list Hidden and read or write it through the property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM {
    public class WifiManagementRequestLeafAttributeHideSoftAp : WifiManagementRequestLeafAttribute,
            IEquatable<WifiManagementRequestLeafAttributeHideSoftAp>, IHasByteLength {
        
        /// <summary>
        /// Hidden starts at Disable, so a default-constructed attribute packs as Disable unless
        /// changed.
        /// </summary>
        public WifiManagementRequestLeafAttributeHideSoftAp() {
            this.hidden = AcmSoftApHidden.Disable;
            base.Leaf = WifiManagementLeaf.HideSoftAp;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so the leaf and the default are set
        /// before the requested value replaces Disable. The replacement notifies only if the value
        /// differs from Disable.
        /// </summary>
        public WifiManagementRequestLeafAttributeHideSoftAp(AcmSoftApHidden hidden) : this() {
            this.Hidden = hidden;
        }

        private AcmSoftApHidden hidden;

        public AcmSoftApHidden Hidden {
            get {
                return hidden;
            }
            set {
                // Assigning the current value returns early, so no PropertyChanged event fires for
                // a no-op.
                if (value.Equals(this.Hidden)) {
                    return;
                }
                this.hidden = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Hidden"));
            }
        }

        /// <summary>
        /// The classifier is locked to HideSoftAp. Writing that value is a no-op and any other
        /// value throws.
        /// </summary>
        public override WifiManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if (!value.Equals(WifiManagementLeaf.HideSoftAp)) {
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from HideSoftAp");
                }
            }
        }

        /// <summary>
        /// Two instances are equal only if the base comparison holds and their Hidden values match.
        /// Two attributes that differ only in Hidden are unequal.
        /// </summary>
        public virtual Boolean Equals(WifiManagementRequestLeafAttributeHideSoftAp other) {
            if (other == null) {
                return false;
            }
            return base.Equals(other) && Hidden.Equals(other.Hidden);
        }

        /// <summary>
        /// Non-matching types, including other leaf attributes, return false without comparing
        /// Hidden.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other) {
            if (other != null && typeof(WifiManagementRequestLeafAttributeHideSoftAp).IsAssignableFrom(other.GetType())) {
                return this.Equals((WifiManagementRequestLeafAttributeHideSoftAp) other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer) {
            // The base part is written first and Hidden follows. Unpacking reads Hidden after the
            // base's share, in the same order.
            base.Pack(writer);
            // Serialize enumeration type as base unsigned integer type
            writer.Write((Byte) this.Hidden);
        }
        /// <summary>
        /// Built through the parameterless constructor and then given this Hidden value through the
        /// property, so the clone notifies only when the value is not Disable.
        /// </summary>
        public WifiManagementRequestLeafAttributeHideSoftAp CloneSpecific() {
            var result = new WifiManagementRequestLeafAttributeHideSoftAp();
            result.Hidden = this.Hidden;
            return result;
        }
        protected override Int32 GetSpecificByteLength() {
            var length = 0;
            // One byte for Hidden, matching the single byte Pack writes.
            length += 1;
            return length;
        }

        Int32 IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, String indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Hidden", Hidden, builder, indent, FieldDisplayMode.UseDefaultDisplayMode);
        }

        /// <summary>
        /// Reads exactly one byte. Casting a byte to the enum keeps whatever value was read,
        /// whether or not it names a member.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            try {
                // Deserialize enumeration as base unsigned integer type
                Hidden = (AcmSoftApHidden) reader.ReadByte();
            }
            catch (Exception ex) {
                // A read failure, such as an exhausted stream, is recorded against "Hidden" in the
                // unpacker rather than thrown, so the caller sees it in the returned result.
                unpacker.HandleException(ex, "Hidden", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override Object Clone() {
            return CloneSpecific();
        }
    }
    internal class _WifiManagementRequestLeafAttributeHideSoftAp_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeHideSoftAp> {
        public _WifiManagementRequestLeafAttributeHideSoftAp_Descriptor()
            : base("WifiManagementRequestLeafAttributeHideSoftAp", "Wifi Management Request Leaf Attribute Hide Soft Ap", "", null) {
        }

        /// <summary>
        /// Hidden is the only field this type exposes to the framework.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new WifiManagementRequestLeafAttributeHideSoftAp_HiddenFieldDescriptor()
            };
        }
    }
    internal class WifiManagementRequestLeafAttributeHideSoftAp_HiddenFieldDescriptor : FieldDescriptor<AcmSoftApHidden,WifiManagementRequestLeafAttributeHideSoftAp> {

        public WifiManagementRequestLeafAttributeHideSoftAp_HiddenFieldDescriptor()
            : base("Hidden", "Hidden", "") {
        }
        
        /// <summary>
        /// Reads and writes go through the Hidden property, so framework edits raise the same
        /// change notification as direct assignment.
        /// </summary>
        public override AcmSoftApHidden GetValue(WifiManagementRequestLeafAttributeHideSoftAp parent) {
            return parent.Hidden;
        }
        
        public override void SetValue(WifiManagementRequestLeafAttributeHideSoftAp parent, AcmSoftApHidden value) {
            parent.Hidden = value;
        }
    }
}
