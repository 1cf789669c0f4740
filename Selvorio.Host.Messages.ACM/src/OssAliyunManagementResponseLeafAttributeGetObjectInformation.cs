/*
 * Holds the fields of a response for the GetObjectInformation leaf and converts them to and from a
 * binary stream. Pack writes the base part and then the return code, object size, type length and
 * 64 type bytes. UnpackClassifiedFields reads the same fields back in the same order, so the two
 * methods must change together. Property setters raise change events only when a value differs,
 * and the Leaf classifier is fixed at construction. The descriptor classes below expose the four
 * fields by name to the metastructure framework for generic access.
 */
namespace Selvorio.Host.Messages.ACM {
    using Selvorio.MetaStructure.Framework;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using System;
    using Utilities;
    /// <summary>
    /// Equality, cloning, byte length and the text description all cover the same four fields. A
    /// new field therefore has to be added to each of them, as well as to Pack and
    /// UnpackClassifiedFields.
    /// </summary>
    public class OssAliyunManagementResponseLeafAttributeGetObjectInformation : OssAliyunManagementResponseLeafAttribute, IEquatable<OssAliyunManagementResponseLeafAttributeGetObjectInformation>, Utilities.IHasByteLength {
        private AcmReturnCode returnCode;
        private ulong objectSize;
        private byte objectTypeLength;
        /// <summary>
        /// Both constructors create this as a 64-entry bounded list, and the setter accepts only
        /// lists of count 64.
        /// </summary>
        private System.Collections.Generic.IList<byte> objectType;
        public OssAliyunManagementResponseLeafAttributeGetObjectInformation() {
            this.returnCode = AcmReturnCode.Success;
            this.objectSize = ((ulong)(0));
            this.objectTypeLength = 0;
            // The bounded list takes 64 as both its lower and upper count, which matches the count
            // the ObjectType setter demands.
            this.objectType = new BoundedList<byte>(typeof(byte), 64, 64);
            // The base property is set directly here because the overriding Leaf setter below only
            // checks the value and stores nothing.
            base.Leaf = OssAliyunManagementLeaf.GetObjectInformation;
        }

        /// <summary>
        /// Defaults are set first, then each argument goes through its property setter. A change
        /// event is therefore raised only for arguments that differ from the defaults.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeGetObjectInformation(AcmReturnCode returnCode, ulong objectSize, byte objectTypeLength, IEnumerable<byte> objectType) {
            this.returnCode = AcmReturnCode.Success;
            this.objectSize = ((ulong)(0));
            this.objectTypeLength = 0;
            this.objectType = new BoundedList<byte>(typeof(byte), 64, 64);
            base.Leaf = OssAliyunManagementLeaf.GetObjectInformation;
            this.ReturnCode = returnCode;
            this.ObjectSize = objectSize;
            this.ObjectTypeLength = objectTypeLength;
            // The ObjectType field keeps the bounded list made above; only its entries are filled
            // from the argument, through ListOps.
            ListOps.SetEntries<byte>(this.ObjectType, objectType);
        }
        
        public AcmReturnCode ReturnCode {
            get {
                return this.returnCode;
            }
            set {
                // Setting the current value again returns early, so no change event fires.
                if (value == this.ReturnCode) {
                    return;
                }
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        public ulong ObjectSize {
            get {
                return this.objectSize;
            }
            set {
                if (value == this.ObjectSize) {
                    return;
                }
                this.objectSize = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ObjectSize"));
            }
        }
        
        public byte ObjectTypeLength {
            get {
                return this.objectTypeLength;
            }
            set {
                if (value == this.ObjectTypeLength) {
                    return;
                }
                this.objectTypeLength = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ObjectTypeLength"));
            }
        }
        
        public System.Collections.Generic.IList<byte> ObjectType {
            get {
                return this.objectType;
            }
            set {
                // Assigning the same list instance does nothing. A null list throws
                // ArgumentNullException, and a count other than 64 throws ArgumentException, so
                // only 64-entry lists are accepted.
                if ((object.ReferenceEquals(value, this.ObjectType) == true)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                if ((value.Count != 64)) {
                    throw new System.ArgumentException("List count must be fixed size of 64");
                }
                this.objectType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ObjectType"));
            }
        }
        
        /// <summary>
        /// The classifier is fixed. Setting GetObjectInformation is accepted and changes nothing,
        /// and any other value throws MetaStructureFrameworkOperationException.
        /// </summary>
        public override OssAliyunManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            set {
                if ((value != OssAliyunManagementLeaf.GetObjectInformation)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetObjectInformation");
                }
            }
        }
        /// <summary>
        /// Null gives false. Otherwise the base part is compared first, then the return code, size
        /// and type length by value, then the ObjectType entries in order with SequenceEqual. Two
        /// distinct lists holding the same 64 bytes therefore count as equal.
        /// </summary>
        public virtual bool Equals(OssAliyunManagementResponseLeafAttributeGetObjectInformation other) {
            if ((other == null)) {
                return false;
            }
            return ((((base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode)) && this.ObjectSize.Equals(other.ObjectSize)) && this.ObjectTypeLength.Equals(other.ObjectTypeLength)) && this.ObjectType.SequenceEqual<byte>(other.ObjectType));
        }
        
        /// <summary>
        /// Passes the argument to the typed overload only when its runtime type is this class or
        /// derives from it. Other leaf types and null give false.
        /// </summary>
        public override bool Equals(OssAliyunManagementResponseLeafAttribute other) {
            if (((other != null) 
                        && typeof(OssAliyunManagementResponseLeafAttributeGetObjectInformation).IsAssignableFrom(other.GetType()))) {
                return this.Equals(((OssAliyunManagementResponseLeafAttributeGetObjectInformation)(other)));
            }
            return false;
        }
        
        /// <summary>
        /// The base part is written before these fields. After it come the return code as 1 byte,
        /// ObjectSize as 8 bytes, ObjectTypeLength as 1 byte and every ObjectType entry, for 74
        /// bytes in all.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            writer.Write(((byte)(this.ReturnCode)));
            writer.Write(this.ObjectSize);
            // ObjectTypeLength is written as its own byte and does not limit the loop below. The
            // loop writes every entry of ObjectType whatever this length holds.
            writer.Write(this.ObjectTypeLength);
            for (int i = 0; (i < this.ObjectType.Count); i = (i + 1)) {
                writer.Write(this.ObjectType[i]);
            }
        }
        /// <summary>
        /// Builds a new instance through the default constructor, so Leaf is already set, and then
        /// copies each field through its setter.
        /// </summary>
        public OssAliyunManagementResponseLeafAttributeGetObjectInformation CloneSpecific() {
            OssAliyunManagementResponseLeafAttributeGetObjectInformation clone = new OssAliyunManagementResponseLeafAttributeGetObjectInformation();
            clone.ReturnCode = this.ReturnCode;
            clone.ObjectSize = this.ObjectSize;
            clone.ObjectTypeLength = this.ObjectTypeLength;
            // The list copy is assigned through the setter, which throws unless the copy is
            // non-null and has 64 entries.
            clone.ObjectType = ListOps.Clone<byte>(this.ObjectType);
            return clone;
        }
        /// <summary>
        /// Counts only this leaf's own fields: 1 (return code) + 8 (object size) + 1 (type length)
        /// + 64 (type bytes) = 74. This matches what Pack writes after base.Pack.
        /// </summary>
        protected override int GetSpecificByteLength() {
            return 74;
        }
        /// <summary>
        /// Explicit interface member that forwards to GetByteLength, so callers holding an
        /// IHasByteLength get the same value.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        /// <summary>
        /// Writes the base description first, then one line per field in wire order, with the type
        /// bytes shown as a hex blob.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.String);
            PrintField("Object size", this.ObjectSize, builder, indent, FieldDisplayMode.String);
            PrintField("Object type length", this.ObjectTypeLength, builder, indent, FieldDisplayMode.String);
            PrintField("Object type", this.ObjectType, builder, indent, FieldDisplayMode.HexBlob);
        }
        /// <summary>
        /// Reads the fields in the order Pack writes them, each in its own try block. An exception
        /// is handed to the unpacker tagged with that field's name and the stream, and the
        /// unpacker's Result is returned.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            Unpacker unpacker = new Unpacker();
            try {
                // The byte is cast straight to AcmReturnCode with no range check, so a byte that
                // matches no named member is stored as it is.
                this.ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            } catch (Exception ex) {
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
            }
            try {
                this.ObjectSize = reader.ReadUInt64();
            } catch (Exception ex) {
                unpacker.HandleException(ex, "ObjectSize", reader.BaseStream);
            }
            try {
                this.ObjectTypeLength = reader.ReadByte();
            } catch (Exception ex) {
                unpacker.HandleException(ex, "ObjectTypeLength", reader.BaseStream);
            }
            try {
                // Fills the existing list in place, reading exactly as many bytes as it holds. If
                // reading fails partway, the earlier entries already hold new bytes and the later
                // ones keep their old values.
                for (int i = 0; (i < this.ObjectType.Count); i = (i + 1)) {
                    this.ObjectType[i] = reader.ReadByte();
                }
            } catch (Exception ex) {
                unpacker.HandleException(ex, "ObjectType", reader.BaseStream);
            }
            return unpacker.Result;
        }
        /// <summary>
        /// Returns the typed copy from CloneSpecific as an object.
        /// </summary>
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Describes the structure to the metastructure framework by its type name and display name,
    /// and lists the field descriptors in wire order.
    /// </summary>
    internal class _OssAliyunManagementResponseLeafAttributeGetObjectInformation_Descriptor : StructureDescriptor<OssAliyunManagementResponseLeafAttributeGetObjectInformation> {
        public _OssAliyunManagementResponseLeafAttributeGetObjectInformation_Descriptor() : 
                base("OssAliyunManagementResponseLeafAttributeGetObjectInformation", "OSS Aliyun Management Response Leaf Attribute Get object information", "", null) {
        }
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new OssAliyunManagementResponseLeafAttributeGetObjectInformation_ReturnCodeFieldDescriptor(),
                    new OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectSizeFieldDescriptor(),
                    new OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectTypeLengthFieldDescriptor(),
                    new OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectTypeFieldDescriptor()};
        }
    }
    /// <summary>
    /// Gets and sets ReturnCode through the property, so writes made by the framework raise the
    /// same change event as direct ones.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeGetObjectInformation_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, OssAliyunManagementResponseLeafAttributeGetObjectInformation> {
        public OssAliyunManagementResponseLeafAttributeGetObjectInformation_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "") {
        }
        public override AcmReturnCode GetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent) {
            return parent.ReturnCode;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent, AcmReturnCode value) {
            parent.ReturnCode = value;
        }
    }
    /// <summary>
    /// Reads and writes ObjectSize through its property, with the same change-event behaviour as a
    /// direct assignment.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectSizeFieldDescriptor : FieldDescriptor<ulong, OssAliyunManagementResponseLeafAttributeGetObjectInformation> {
        public OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectSizeFieldDescriptor() : 
                base("ObjectSize", "Object size", "") {
        }
        public override ulong GetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent) {
            return parent.ObjectSize;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent, ulong value) {
            parent.ObjectSize = value;
        }
    }
    /// <summary>
    /// Accessor for ObjectTypeLength; the value is a plain byte and is not checked against the list
    /// count.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectTypeLengthFieldDescriptor : FieldDescriptor<byte, OssAliyunManagementResponseLeafAttributeGetObjectInformation> {
        public OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectTypeLengthFieldDescriptor() : 
                base("ObjectTypeLength", "Object type length", "") {
        }
        public override byte GetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent) {
            return parent.ObjectTypeLength;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent, byte value) {
            parent.ObjectTypeLength = value;
        }
    }
    /// <summary>
    /// Exposes the 64-byte ObjectType list to the framework.
    /// </summary>
    internal class OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectTypeFieldDescriptor : FieldDescriptor<IList<byte>, OssAliyunManagementResponseLeafAttributeGetObjectInformation> {
        public OssAliyunManagementResponseLeafAttributeGetObjectInformation_ObjectTypeFieldDescriptor() : 
                base("ObjectType", "Object type", "") {
        }
        /// <summary>
        /// Shows the bytes as a hex blob, matching WriteDescription.
        /// </summary>
        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.HexBlob;
            }
        }
        public override IListFieldInfo GetListInfo() {
            // Reports 64 as both the lower and upper count, the same bounds the list and the
            // setter use.
            return new ListFieldInfo<byte>(64, 64, null, null);
        }
        public override System.Collections.Generic.IList<byte> GetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent) {
            return parent.ObjectType;
        }
        public override void SetValue(OssAliyunManagementResponseLeafAttributeGetObjectInformation parent, System.Collections.Generic.IList<byte> value) {
            // Goes through the ObjectType setter, so a null list or one without 64 entries throws.
            parent.ObjectType = value;
        }
    }

}
