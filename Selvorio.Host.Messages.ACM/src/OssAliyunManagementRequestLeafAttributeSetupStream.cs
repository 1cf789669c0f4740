/*
 * Holds a SetupStream request leaf attribute and converts it to and from a binary stream. Its
 * fields are four pairs of a one-byte length and a fixed-size byte list (bucket name 63, object
 * name 64, content type 64, author 16), then an access-control byte and two 64-bit values for part
 * size and start position. Pack writes the base part and then these fields in declaration order,
 * and UnpackClassifiedFields reads them back in that order, filling the existing lists in place.
 * GetSpecificByteLength reports the 228 bytes this adds. Setters raise PropertyChanged only on
 * real changes, and list setters enforce the fixed counts. The descriptor classes expose each
 * field by name for generic access through those properties.
 */
using System.Linq;

namespace Selvorio.Host.Messages.ACM {
	public class OssAliyunManagementRequestLeafAttributeSetupStream : OssAliyunManagementRequestLeafAttribute, System.IEquatable<OssAliyunManagementRequestLeafAttributeSetupStream>, Utilities.IHasByteLength {
		/// <summary>
		/// Each length byte here is stored and packed on its own; nothing in this class ties it to
		/// the contents of the matching list.
		/// </summary>
		private byte bucketNameLength;
		private System.Collections.Generic.IList<byte> bucketName;
		private byte objectNameLength;
		private System.Collections.Generic.IList<byte> objectName;
		private byte contentTypeLength;
		private System.Collections.Generic.IList<byte> contentType;
		private byte authorLength;
		private System.Collections.Generic.IList<byte> author;
		/// <summary>
		/// Unlike the SetBucketAcl layout, access control is packed after the four lists rather
		/// than first.
		/// </summary>
		private OssAccessControlList accessControl;
		/// <summary>
		/// Part size and start position are unsigned 64-bit values, each taking 8 bytes on the
		/// wire.
		/// </summary>
		private ulong partSize;
		private ulong startPosition;

		public OssAliyunManagementRequestLeafAttributeSetupStream() {
			bucketNameLength = 0;
			// Lists are created at the exact sizes their setters require (63, 64, 64 and 16), so
			// the packed layout has a constant size.
			bucketName = new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 63, 63);
			objectNameLength = 0;
			objectName = new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 64, 64);
			contentTypeLength = 0;
			contentType = new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 64, 64);
			authorLength = 0;
			author = new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 16, 16);
			accessControl = OssAccessControlList.Acl_Private;
			partSize = 0ul;
			startPosition = 0ul;

			// Sets the classifier on the base directly; the overridden Leaf setter stores nothing.
			base.Leaf = OssAliyunManagementLeaf.SetupStream;
		}

		/// <summary>
		/// Runs this() first so every list exists at its fixed size, then copies each argument
		/// sequence into those lists with ListOps.SetEntries rather than replacing them.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeSetupStream(byte bucketNameLength, System.Collections.Generic.IEnumerable<byte> bucketName, byte objectNameLength, System.Collections.Generic.IEnumerable<byte> objectName, byte contentTypeLength, System.Collections.Generic.IEnumerable<byte> contentType, byte authorLength, System.Collections.Generic.IEnumerable<byte> author, OssAccessControlList accessControl, ulong partSize, ulong startPosition) : this() {
			BucketNameLength = bucketNameLength;
			Utilities.ListOps.SetEntries(BucketName, bucketName);
			ObjectNameLength = objectNameLength;
			Utilities.ListOps.SetEntries(ObjectName, objectName);
			ContentTypeLength = contentTypeLength;
			Utilities.ListOps.SetEntries(ContentType, contentType);
			AuthorLength = authorLength;
			Utilities.ListOps.SetEntries(Author, author);
			AccessControl = accessControl;
			PartSize = partSize;
			StartPosition = startPosition;
		}

		public byte BucketNameLength {
			get { return bucketNameLength; }
			set {
				// Equal values return early so PropertyChanged fires only on a real change; the
				// other scalar setters below work the same way.
				if (value == BucketNameLength) {
					return;
				}

				bucketNameLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BucketNameLength"));
			}
		}

		public System.Collections.Generic.IList<byte> BucketName {
			get { return bucketName; }
			set {
				// Same rule for all four list setters: reassigning the held list does nothing,
				// null throws ArgumentNullException, and a list of any other count (63 here)
				// throws ArgumentException. Writing entries through the indexer bypasses this
				// setter and raises no event here.
				if (object.ReferenceEquals(BucketName, value)) {
					return;
				}

				if (object.ReferenceEquals(value, null)) {
					throw new System.ArgumentNullException();
				}

				if (value.Count != 63) {
					throw new System.ArgumentException("List count must be fixed size of 63");
				}

				bucketName = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BucketName"));
			}
		}

		public byte ObjectNameLength {
			get { return objectNameLength; }
			set {
				if (value == ObjectNameLength) {
					return;
				}

				objectNameLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ObjectNameLength"));
			}
		}

		public System.Collections.Generic.IList<byte> ObjectName {
			get { return objectName; }
			set {
				if (object.ReferenceEquals(ObjectName, value)) {
					return;
				}

				if (object.ReferenceEquals(value, null)) {
					throw new System.ArgumentNullException();
				}

				// Object name needs exactly 64 entries, unlike the 63 of the bucket name.
				if (value.Count != 64) {
					throw new System.ArgumentException("List count must be fixed size of 64");
				}

				objectName = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ObjectName"));
			}
		}

		public byte ContentTypeLength {
			get { return contentTypeLength; }
			set {
				if (value == ContentTypeLength) {
					return;
				}

				contentTypeLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ContentTypeLength"));
			}
		}

		public System.Collections.Generic.IList<byte> ContentType {
			get { return contentType; }
			set {
				if (object.ReferenceEquals(ContentType, value)) {
					return;
				}

				if (object.ReferenceEquals(value, null)) {
					throw new System.ArgumentNullException();
				}

				// Content type also needs exactly 64 entries.
				if (value.Count != 64) {
					throw new System.ArgumentException("List count must be fixed size of 64");
				}

				contentType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ContentType"));
			}
		}

		public byte AuthorLength {
			get { return authorLength; }
			set {
				if (value == AuthorLength) {
					return;
				}

				authorLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AuthorLength"));
			}
		}

		public System.Collections.Generic.IList<byte> Author {
			get { return author; }
			set {
				if (object.ReferenceEquals(Author, value)) {
					return;
				}

				if (object.ReferenceEquals(value, null)) {
					throw new System.ArgumentNullException();
				}

				// Author is the shortest list, with exactly 16 entries.
				if (value.Count != 16) {
					throw new System.ArgumentException("List count must be fixed size of 16");
				}

				author = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Author"));
			}
		}

		public OssAccessControlList AccessControl {
			get { return accessControl; }
			set {
				if (value == AccessControl) {
					return;
				}

				accessControl = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AccessControl"));
			}
		}

		public ulong PartSize {
			get { return partSize; }
			set {
				if (value == PartSize) {
					return;
				}

				partSize = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PartSize"));
			}
		}

		public ulong StartPosition {
			get { return startPosition; }
			set {
				if (value == StartPosition) {
					return;
				}

				startPosition = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StartPosition"));
			}
		}

		public override OssAliyunManagementLeaf Leaf {
			get { return base.Leaf; }
			set {
				// Only SetupStream is accepted; anything else throws, and the matching value needs
				// no storing because the constructor set it on the base.
				if (value != OssAliyunManagementLeaf.SetupStream) {
					throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetupStream");
				}
			}
		}

		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeSetupStream other) {
			if (object.ReferenceEquals(other, null)) {
				return false;
			}

			// Base part first, then the fields in wire order; the byte lists compare element by
			// element with SequenceEqual, so equal contents in different list objects still match.
			return
				base.Equals(other) &&
				BucketNameLength.Equals(other.BucketNameLength) &&
				BucketName.SequenceEqual(other.BucketName) &&
				ObjectNameLength.Equals(other.ObjectNameLength) &&
				ObjectName.SequenceEqual(other.ObjectName) &&
				ContentTypeLength.Equals(other.ContentTypeLength) &&
				ContentType.SequenceEqual(other.ContentType) &&
				AuthorLength.Equals(other.AuthorLength) &&
				Author.SequenceEqual(other.Author) &&
				AccessControl.Equals(other.AccessControl) &&
				PartSize.Equals(other.PartSize) &&
				StartPosition.Equals(other.StartPosition);
		}

		public override bool Equals(OssAliyunManagementRequestLeafAttribute other) {
			// Sends this class and its subclasses to the typed Equals; other attribute kinds and
			// null are unequal.
			if (!object.ReferenceEquals(other, null) && typeof(OssAliyunManagementRequestLeafAttributeSetupStream).IsAssignableFrom(other.GetType())) {
				return Equals((OssAliyunManagementRequestLeafAttributeSetupStream) other);
			}
			return false;
		}

		public override void Pack(Utilities.IEndianBinaryWriter writer) {
			base.Pack(writer);

			// Each name-like field is packed as its length byte followed by every entry of its
			// list, so all 63, 64, 64 and 16 bytes go out whatever the length bytes say.
			writer.Write(BucketNameLength);

			for (int index = 0; index < BucketName.Count; index++) {
				writer.Write(BucketName[index]);
			}

			writer.Write(ObjectNameLength);

			for (int index = 0; index < ObjectName.Count; index++) {
				writer.Write(ObjectName[index]);
			}

			writer.Write(ContentTypeLength);

			for (int index = 0; index < ContentType.Count; index++) {
				writer.Write(ContentType[index]);
			}

			writer.Write(AuthorLength);

			for (int index = 0; index < Author.Count; index++) {
				writer.Write(Author[index]);
			}

			// After the lists come AccessControl narrowed to one byte, then PartSize and
			// StartPosition as 64-bit values through the writer.
			writer.Write((byte) AccessControl);
			writer.Write(PartSize);
			writer.Write(StartPosition);
		}

		public OssAliyunManagementRequestLeafAttributeSetupStream CloneSpecific() {
			// Built from a fresh instance, so the Leaf classifier and the fixed-size lists come
			// from the constructor; values are then copied through the properties.
			var result = new OssAliyunManagementRequestLeafAttributeSetupStream();

			result.BucketNameLength = BucketNameLength;
			// ListOps.Clone supplies each list instead of sharing the reference; each list setter
			// rejects a result of the wrong count.
			result.BucketName = Utilities.ListOps.Clone(BucketName);
			result.ObjectNameLength = ObjectNameLength;
			result.ObjectName = Utilities.ListOps.Clone(ObjectName);
			result.ContentTypeLength = ContentTypeLength;
			result.ContentType = Utilities.ListOps.Clone(ContentType);
			result.AuthorLength = AuthorLength;
			result.Author = Utilities.ListOps.Clone(Author);
			result.AccessControl = AccessControl;
			result.PartSize = PartSize;
			result.StartPosition = StartPosition;

			return result;
		}

		protected override int GetSpecificByteLength() {
			// Sum of the fields packed here: (1 + 63) + (1 + 64) + (1 + 64) + (1 + 16) + 1 + 8 + 8
			// = 228.
			return 228;
		}

		int Utilities.IHasByteLength.IGetByteLength() {
			// Explicit IHasByteLength member that forwards to the inherited GetByteLength.
			return GetByteLength();
		}

		public override void WriteDescription(System.Text.StringBuilder builder, string indent) {
			base.WriteDescription(builder, indent);

			// Printed in wire order, with the byte lists in hex.
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Bucket name length", BucketNameLength, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Bucket name", BucketName, builder, indent, Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Object name length", ObjectNameLength, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Object name", ObjectName, builder, indent, Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Content type length", ContentTypeLength, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Content type", ContentType, builder, indent, Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Author length", AuthorLength, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Author", Author, builder, indent, Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Access control", AccessControl, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Part size", PartSize, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Start position", StartPosition, builder, indent);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader) {
			// One Unpacker collects the outcome for every field read below.
			var u = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();

			// Every field has its own try block, so a read failure is caught and handed to the
			// Unpacker with the field's name and the stream; the reads must follow the same order
			// as Pack.
			try {
				BucketNameLength = reader.ReadByte();
			} catch (System.Exception e) {
				u.HandleException(e, "BucketNameLength", reader.BaseStream);
			}

			try {
				// Reads straight into the existing list through its indexer, so the list keeps its
				// 63 entries and exactly that many bytes are consumed regardless of
				// BucketNameLength.
				for (int index = 0; index < BucketName.Count; index++) {
					BucketName[index] = reader.ReadByte();
				}
			} catch (System.Exception e) {
				u.HandleException(e, "BucketName", reader.BaseStream);
			}

			try {
				ObjectNameLength = reader.ReadByte();
			} catch (System.Exception e) {
				u.HandleException(e, "ObjectNameLength", reader.BaseStream);
			}

			try {
				// Same in-place fill for the 64 object name bytes.
				for (int index = 0; index < ObjectName.Count; index++) {
					ObjectName[index] = reader.ReadByte();
				}
			} catch (System.Exception e) {
				u.HandleException(e, "ObjectName", reader.BaseStream);
			}

			try {
				ContentTypeLength = reader.ReadByte();
			} catch (System.Exception e) {
				u.HandleException(e, "ContentTypeLength", reader.BaseStream);
			}

			try {
				// Same in-place fill for the 64 content type bytes.
				for (int index = 0; index < ContentType.Count; index++) {
					ContentType[index] = reader.ReadByte();
				}
			} catch (System.Exception e) {
				u.HandleException(e, "ContentType", reader.BaseStream);
			}

			try {
				AuthorLength = reader.ReadByte();
			} catch (System.Exception e) {
				u.HandleException(e, "AuthorLength", reader.BaseStream);
			}

			try {
				// Same in-place fill for the 16 author bytes.
				for (int index = 0; index < Author.Count; index++) {
					Author[index] = reader.ReadByte();
				}
			} catch (System.Exception e) {
				u.HandleException(e, "Author", reader.BaseStream);
			}

			try {
				// The cast accepts any byte, including values that name no OssAccessControlList
				// member.
				AccessControl = (OssAccessControlList) reader.ReadByte();
			} catch (System.Exception e) {
				u.HandleException(e, "AccessControl", reader.BaseStream);
			}

			try {
				// Two 8-byte reads here and below, matching the ulong writes in Pack.
				PartSize = reader.ReadUInt64();
			} catch (System.Exception e) {
				u.HandleException(e, "PartSize", reader.BaseStream);
			}

			try {
				StartPosition = reader.ReadUInt64();
			} catch (System.Exception e) {
				u.HandleException(e, "StartPosition", reader.BaseStream);
			}

			// u.Result reports the combined outcome of the reads above.
			return u.Result;
		}

		public override object Clone() { return CloneSpecific(); }
	}

	internal class _OssAliyunManagementRequestLeafAttributeSetupStream_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<OssAliyunManagementRequestLeafAttributeSetupStream> {
		public _OssAliyunManagementRequestLeafAttributeSetupStream_Descriptor() : base("OssAliyunManagementRequestLeafAttributeSetupStream", "OSS Aliyun Management Request Leaf Attribute Setup stream", "", null) {
		}

		public override System.Collections.Generic.IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields() {
			// Eleven descriptors in wire order, one for each field.
			return new Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new OssAliyunManagementRequestLeafAttributeSetupStream_BucketNameLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_BucketNameFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_ObjectNameLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_ObjectNameFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_ContentTypeLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_ContentTypeFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_AuthorLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_AuthorFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_AccessControlFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_PartSizeFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetupStream_StartPositionFieldDescriptor()
			};
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetupStream_BucketNameLengthFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeSetupStream> {
		public OssAliyunManagementRequestLeafAttributeSetupStream_BucketNameLengthFieldDescriptor() : base("BucketNameLength", "Bucket name length", "") {
		}

		/// <summary>
		/// Reads and writes go through the property, so the usual change check applies.
		/// </summary>
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent) {
			return parent.BucketNameLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, byte value) {
			parent.BucketNameLength = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetupStream_BucketNameFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.Collections.Generic.IList<byte>, OssAliyunManagementRequestLeafAttributeSetupStream> {
		public OssAliyunManagementRequestLeafAttributeSetupStream_BucketNameFieldDescriptor() : base("BucketName", "Bucket name", "") {
		}

		public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode {
			get { return Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex; }
		}

		public override Selvorio.MetaStructure.Framework.IListFieldInfo GetListInfo() {
			// Reports 63 for both figures, the bucket name's fixed count.
			return new Selvorio.MetaStructure.Framework.ListFieldInfo<byte>(63, 63, null, null);
		}

		public override System.Collections.Generic.IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent) {
			return parent.BucketName;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, System.Collections.Generic.IList<byte> value) {
			// Assigning through the property keeps the null and 63-entry checks.
			parent.BucketName = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetupStream_ObjectNameLengthFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeSetupStream> {
		public OssAliyunManagementRequestLeafAttributeSetupStream_ObjectNameLengthFieldDescriptor() : base("ObjectNameLength", "Object name length", "") {
		}

		public override byte GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent) {
			return parent.ObjectNameLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, byte value) {
			parent.ObjectNameLength = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetupStream_ObjectNameFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.Collections.Generic.IList<byte>, OssAliyunManagementRequestLeafAttributeSetupStream> {
		public OssAliyunManagementRequestLeafAttributeSetupStream_ObjectNameFieldDescriptor() : base("ObjectName", "Object name", "") {
		}

		public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode {
			get { return Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex; }
		}

		public override Selvorio.MetaStructure.Framework.IListFieldInfo GetListInfo() {
			// Reports 64 for both figures, matching the ObjectName setter.
			return new Selvorio.MetaStructure.Framework.ListFieldInfo<byte>(64, 64, null, null);
		}

		public override System.Collections.Generic.IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent) {
			return parent.ObjectName;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, System.Collections.Generic.IList<byte> value) {
			// The property rejects null and any count other than 64.
			parent.ObjectName = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetupStream_ContentTypeLengthFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeSetupStream> {
		public OssAliyunManagementRequestLeafAttributeSetupStream_ContentTypeLengthFieldDescriptor() : base("ContentTypeLength", "Content type length", "") {
		}

		public override byte GetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent) {
			return parent.ContentTypeLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetupStream parent, byte value) {
			// Goes through the ContentTypeLength property, so setting the current value raises no
			// event.
			parent.ContentTypeLength = value;
		}
	}
}
