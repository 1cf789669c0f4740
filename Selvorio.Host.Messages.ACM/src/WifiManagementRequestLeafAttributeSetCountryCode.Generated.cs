/*
 * Models the SetCountryCode request attribute, whose payload is a country code held as a list of
 * exactly two bytes. The list is created as a bounded list of two, and the setter rejects any
 * replacement that is not exactly two long. The packed length is therefore always the base's share
 * plus 2. Pack writes the bytes in list order, and unpacking overwrites the existing two slots in
 * that same order. The descriptors expose the list to the framework as a hexadecimal field with
 * the same pair of 2s given to the bounded list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM {
    public class WifiManagementRequestLeafAttributeSetCountryCode : WifiManagementRequestLeafAttribute,
            IEquatable<WifiManagementRequestLeafAttributeSetCountryCode>, IHasByteLength {
        
        public WifiManagementRequestLeafAttributeSetCountryCode() {
            // Starts with a two-slot list, so Pack and unpack always have two entries to work
            // through even before a value is supplied.
            countryCode = new BoundedList<byte>(typeof(byte), 2, 2);
            base.Leaf = WifiManagementLeaf.SetCountryCode;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor to get the two-slot list and fixed leaf. It then
        /// loads the given bytes into that existing list rather than replacing it.
        /// </summary>
        public WifiManagementRequestLeafAttributeSetCountryCode(IEnumerable<Byte> countryCode) : this() {
            ListOps.SetEntries(this.CountryCode, countryCode);
        }

        private IList<byte> countryCode;

        public IList<byte> CountryCode {
            get {
                return countryCode;
            }
            set {
                // Reassigning the same list object is a no-op, with no validation and no
                // notification.
                if (Object.ReferenceEquals(value, this.CountryCode)) {
                    return;
                }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                // Enforces the two-entry rule. For example, a three-byte list throws
                // ArgumentException here and the current list stays in place.
                if (!(value.Count == 2)) {
                    throw new ArgumentException("List count must be fixed size of 2");
                }
                this.countryCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CountryCode"));
            }
        }

        public override WifiManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if (!value.Equals(WifiManagementLeaf.SetCountryCode)) {
                throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetCountryCode");
                }
            }
        }

        /// <summary>
        /// Equal only if the base matches and both lists hold the same bytes in the same order.
        /// Distinct list objects with identical contents compare equal.
        /// </summary>
        public virtual Boolean Equals(WifiManagementRequestLeafAttributeSetCountryCode other) {
            if (other == null) {
                return false;
            }
            return base.Equals(other) && CountryCode.SequenceEqual(other.CountryCode);
        }

        public override Boolean Equals(WifiManagementRequestLeafAttribute other) {
            if (other != null && typeof(WifiManagementRequestLeafAttributeSetCountryCode).IsAssignableFrom(other.GetType())) {
                return this.Equals((WifiManagementRequestLeafAttributeSetCountryCode) other);
            }
            return false;
        }
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            // Writes one byte per entry. Because the count is held at 2, this emits exactly the 2
            // bytes GetSpecificByteLength reports.
            for (int i_countryCode = 0 ; i_countryCode < this.CountryCode.Count; i_countryCode++) {
                writer.Write(CountryCode[i_countryCode]);
            }
        }
        public WifiManagementRequestLeafAttributeSetCountryCode CloneSpecific() {
            var result = new WifiManagementRequestLeafAttributeSetCountryCode();
            // The cloned list passes through the CountryCode setter, so it must also hold exactly
            // two bytes.
            result.CountryCode = ListOps.Clone(this.CountryCode);
            return result;
        }
        protected override Int32 GetSpecificByteLength() {
            var length = 0;
            // A constant 2, which matches the list because both the constructor and the setter
            // hold its count at 2.
            length += 2; // CountryCode instantiation size
            return length;
        }

        Int32 IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, String indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Country Code", CountryCode, builder, indent, FieldDisplayMode.Hexadecimal);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            var unpacker = new PackableBase.Unpacker();
            try {
                // Bytes are written into the current list's slots, so the list object is kept and
                // its count decides how many bytes are read. If the second read fails, slot 0
                // already holds the new byte and slot 1 keeps its old value.
                for (int i_countryCode = 0 ; i_countryCode < this.CountryCode.Count; i_countryCode++) {
                    CountryCode[i_countryCode] = reader.ReadByte();
                }
            }
            catch (Exception ex) {
                // The failure is recorded against "CountryCode" in the unpacker instead of
                // propagating, and the partly filled list stays in place.
                unpacker.HandleException(ex, "CountryCode", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override Object Clone() {
            return CloneSpecific();
        }
    }
    internal class _WifiManagementRequestLeafAttributeSetCountryCode_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeSetCountryCode> {
        public _WifiManagementRequestLeafAttributeSetCountryCode_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetCountryCode", "Wifi Management Request Leaf Attribute Set Country Code", "", null) {
        }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new WifiManagementRequestLeafAttributeSetCountryCode_CountryCodeFieldDescriptor()
            };
        }
    }
    internal class WifiManagementRequestLeafAttributeSetCountryCode_CountryCodeFieldDescriptor : FieldDescriptor<IList<Byte>,WifiManagementRequestLeafAttributeSetCountryCode> {

        public WifiManagementRequestLeafAttributeSetCountryCode_CountryCodeFieldDescriptor()
            : base("CountryCode", "Country Code", "") {
        }
        
        /// <summary>
        /// Hexadecimal matches the display mode WriteDescription uses for this field.
        /// </summary>
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hexadecimal;
            }
        }
        
        public override IListFieldInfo GetListInfo() {
            return new ListFieldInfo<Byte>(2, 2, null, null);
        }
        
        public override IList<Byte> GetValue(WifiManagementRequestLeafAttributeSetCountryCode parent) {
            return parent.CountryCode;
        }
        
        /// <summary>
        /// Goes through the property setter, so framework writes face the same null and count
        /// checks.
        /// </summary>
        public override void SetValue(WifiManagementRequestLeafAttributeSetCountryCode parent, IList<Byte> value) {
            parent.CountryCode = value;
        }
    }
}
