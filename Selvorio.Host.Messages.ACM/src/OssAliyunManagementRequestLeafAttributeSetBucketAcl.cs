/*
 * Holds a SetBucketAcl request leaf attribute and converts it to and from a binary stream. It has
 * three fields: an access-control value, a one-byte name length and a fixed 63-byte bucket name.
 * Pack writes the base part and then these fields in order, and UnpackClassifiedFields reads them
 * back in the same order into the existing list. GetSpecificByteLength reports their 65-byte size.
 * Setters raise PropertyChanged only on real changes, and the descriptor classes at the end expose
 * the same three fields by name for generic get and set through those properties.
 */
using System.Linq;

namespace Selvorio.Host.Messages.ACM {
	public class OssAliyunManagementRequestLeafAttributeSetBucketAcl : OssAliyunManagementRequestLeafAttribute, System.IEquatable<OssAliyunManagementRequestLeafAttributeSetBucketAcl>, Utilities.IHasByteLength {
		private OssAccessControlList accessControl;
		/// <summary>
		/// Stored and packed as its own byte; nothing in this class ties it to the contents of
		/// bucketName.
		/// </summary>
		private byte bucketNameLength;
		private System.Collections.Generic.IList<byte> bucketName;

		public OssAliyunManagementRequestLeafAttributeSetBucketAcl() {
			accessControl = OssAccessControlList.Acl_Private;
			bucketNameLength = 0;
			// Created with exactly 63 entries, the same count the BucketName setter demands, so
			// Pack and UnpackClassifiedFields work on 63 name bytes.
			bucketName = new Selvorio.MetaStructure.Framework.BoundedList<byte>(typeof(byte), 63, 63);

			// Sets the classifier on the base directly, because the overridden Leaf setter below
			// stores nothing.
			base.Leaf = OssAliyunManagementLeaf.SetBucketAcl;
		}

		/// <summary>
		/// Runs this() first so the 63-entry list exists, then fills that list through
		/// ListOps.SetEntries instead of replacing it, which keeps the fixed size.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeSetBucketAcl(OssAccessControlList accessControl, byte bucketNameLength, System.Collections.Generic.IEnumerable<byte> bucketName) : this() {
			AccessControl = accessControl;
			BucketNameLength = bucketNameLength;
			Utilities.ListOps.SetEntries(BucketName, bucketName);
		}

		public OssAccessControlList AccessControl {
			get { return accessControl; }
			set {
				// Returning early on an equal value keeps PropertyChanged from firing when nothing
				// changed.
				if (value == AccessControl) {
					return;
				}

				accessControl = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AccessControl"));
			}
		}

		public byte BucketNameLength {
			get { return bucketNameLength; }
			set {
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
				// Assigning the list already held is a no-op; only a different, non-null list with
				// exactly 63 entries is accepted. Writing bytes through the indexer changes the
				// list in place and does not pass through this setter.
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

		public override OssAliyunManagementLeaf Leaf {
			get { return base.Leaf; }
			set {
				// Any other classifier throws; the matching value is accepted without storing
				// anything, because the constructor already set it on the base.
				if (value != OssAliyunManagementLeaf.SetBucketAcl) {
					throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBucketAcl");
				}
			}
		}

		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeSetBucketAcl other) {
			if (object.ReferenceEquals(other, null)) {
				return false;
			}

			// Compares the base part first, then each field; the byte lists are compared element
			// by element with SequenceEqual, so two distinct lists holding the same 63 bytes count
			// as equal.
			return
				base.Equals(other) &&
				AccessControl.Equals(other.AccessControl) &&
				BucketNameLength.Equals(other.BucketNameLength) &&
				BucketName.SequenceEqual(other.BucketName);
		}

		public override bool Equals(OssAliyunManagementRequestLeafAttribute other) {
			// Routes this class or any subclass of it to the typed comparison; any other attribute
			// kind, or null, is unequal.
			if (!object.ReferenceEquals(other, null) && typeof(OssAliyunManagementRequestLeafAttributeSetBucketAcl).IsAssignableFrom(other.GetType())) {
				return Equals((OssAliyunManagementRequestLeafAttributeSetBucketAcl) other);
			}
			return false;
		}

		public override void Pack(Utilities.IEndianBinaryWriter writer) {
			// Wire order is base part, one AccessControl byte, the length byte, then all 63 name
			// bytes regardless of BucketNameLength; UnpackClassifiedFields must read in this same
			// order.
			base.Pack(writer);

			// The enum is narrowed to a single byte on the wire.
			writer.Write((byte) AccessControl);
			writer.Write(BucketNameLength);

			for (int index = 0; index < BucketName.Count; index++) {
				writer.Write(BucketName[index]);
			}
		}

		public OssAliyunManagementRequestLeafAttributeSetBucketAcl CloneSpecific() {
			var result = new OssAliyunManagementRequestLeafAttributeSetBucketAcl();

			// Copying through the properties applies the change checks and list validation on the
			// new object; its Leaf classifier comes from its own constructor.
			result.AccessControl = AccessControl;
			result.BucketNameLength = BucketNameLength;
			// Takes a list from ListOps.Clone rather than sharing the reference; the setter
			// rejects it unless it has 63 entries.
			result.BucketName = Utilities.ListOps.Clone(BucketName);

			return result;
		}

		protected override int GetSpecificByteLength() {
			// One AccessControl byte + one length byte + 63 name bytes = 65, matching what Pack
			// writes after the base part.
			return 65;
		}

		int Utilities.IHasByteLength.IGetByteLength() {
			return GetByteLength();
		}

		public override void WriteDescription(System.Text.StringBuilder builder, string indent) {
			base.WriteDescription(builder, indent);

			// Fields print in wire order, with the name bytes in hex.
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Access control", AccessControl, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Bucket name length", BucketNameLength, builder, indent);
			Selvorio.MetaStructure.Framework.PrintableBase.PrintField("Bucket name", BucketName, builder, indent, Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex);
		}

		protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader) {
			var u = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();

			// Each field is read in its own try block, so a failure is caught and handed to the
			// Unpacker with that field's name and the stream; u.Result then carries the outcome of
			// the whole read.
			try {
				// The cast accepts any byte, including values that name no OssAccessControlList
				// member.
				AccessControl = (OssAccessControlList) reader.ReadByte();
			} catch (System.Exception e) {
				u.HandleException(e, "AccessControl", reader.BaseStream);
			}

			try {
				BucketNameLength = reader.ReadByte();
			} catch (System.Exception e) {
				u.HandleException(e, "BucketNameLength", reader.BaseStream);
			}

			try {
				// Fills the existing 63-entry list in place, so its size stays fixed and 63 bytes
				// are consumed regardless of the length byte just read.
				for (int index = 0; index < BucketName.Count; index++) {
					BucketName[index] = reader.ReadByte();
				}
			} catch (System.Exception e) {
				u.HandleException(e, "BucketName", reader.BaseStream);
			}

			return u.Result;
		}

		public override object Clone() { return CloneSpecific(); }
	}

	internal class _OssAliyunManagementRequestLeafAttributeSetBucketAcl_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<OssAliyunManagementRequestLeafAttributeSetBucketAcl> {
		public _OssAliyunManagementRequestLeafAttributeSetBucketAcl_Descriptor() : base("OssAliyunManagementRequestLeafAttributeSetBucketAcl", "OSS Aliyun Management Request Leaf Attribute Set bucket ACL", "", null) {
		}

		public override System.Collections.Generic.IEnumerable<Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields() {
			// Field descriptors are listed in the same order the fields are packed.
			return new Selvorio.MetaStructure.Framework.IFieldDescriptor[] {
				new OssAliyunManagementRequestLeafAttributeSetBucketAcl_AccessControlFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetBucketAcl_BucketNameLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeSetBucketAcl_BucketNameFieldDescriptor()
			};
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetBucketAcl_AccessControlFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<OssAccessControlList, OssAliyunManagementRequestLeafAttributeSetBucketAcl> {
		public OssAliyunManagementRequestLeafAttributeSetBucketAcl_AccessControlFieldDescriptor() : base("AccessControl", "Access control", "") {
		}

		public override OssAccessControlList GetValue(OssAliyunManagementRequestLeafAttributeSetBucketAcl parent) {
			return parent.AccessControl;
		}

		/// <summary>
		/// Goes through the property, so setting the current value raises no event.
		/// </summary>
		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetBucketAcl parent, OssAccessControlList value) {
			parent.AccessControl = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetBucketAcl_BucketNameLengthFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeSetBucketAcl> {
		public OssAliyunManagementRequestLeafAttributeSetBucketAcl_BucketNameLengthFieldDescriptor() : base("BucketNameLength", "Bucket name length", "") {
		}

		public override byte GetValue(OssAliyunManagementRequestLeafAttributeSetBucketAcl parent) {
			return parent.BucketNameLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetBucketAcl parent, byte value) {
			parent.BucketNameLength = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeSetBucketAcl_BucketNameFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.Collections.Generic.IList<byte>, OssAliyunManagementRequestLeafAttributeSetBucketAcl> {
		public OssAliyunManagementRequestLeafAttributeSetBucketAcl_BucketNameFieldDescriptor() : base("BucketName", "Bucket name", "") {
		}

		public override Selvorio.MetaStructure.Framework.FieldDisplayMode DisplayMode {
			get { return Selvorio.MetaStructure.Framework.FieldDisplayMode.Hex; }
		}

		public override Selvorio.MetaStructure.Framework.IListFieldInfo GetListInfo() {
			// Reports 63 for both figures, the same fixed count the BucketName setter enforces.
			return new Selvorio.MetaStructure.Framework.ListFieldInfo<byte>(63, 63, null, null);
		}

		public override System.Collections.Generic.IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeSetBucketAcl parent) {
			return parent.BucketName;
		}

		/// <summary>
		/// Assigning through the property keeps its null and 63-entry checks.
		/// </summary>
		public override void SetValue(OssAliyunManagementRequestLeafAttributeSetBucketAcl parent, System.Collections.Generic.IList<byte> value) {
			parent.BucketName = value;
		}
	}
}
