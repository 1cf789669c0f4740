/*
 * Holds the GetBucketAcl leaf of an OSS Aliyun management request as a bucket name length byte and
 * a fixed 63-byte bucket name list. Pack writes the base fields, then the length byte, then all 63
 * bytes. UnpackClassifiedFields reads them back in that order into the existing list, and
 * GetSpecificByteLength reports the 64 bytes these two fields add. The constructor fixes the leaf
 * classifier, and the Leaf override rejects any other value. The trailing descriptor classes
 * expose both fields by name and mark the bucket name for hex display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure for the GetBucketAcl leaf of an OSS Aliyun management request.
	/// </summary>
	public class OssAliyunManagementRequestLeafAttributeGetBucketAcl :
		OssAliyunManagementRequestLeafAttribute,
		IEquatable<OssAliyunManagementRequestLeafAttributeGetBucketAcl>,
		IHasByteLength
	{
		#region Members

		/// <summary>
		/// Stored apart from bucketName's entries. Nothing in this class ties it to the 63 list
		/// bytes.
		/// </summary>
		private byte bucketNameLength;
		private IList<byte> bucketName;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeGetBucketAcl"/> class.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeGetBucketAcl()
			: base()
		{
			this.bucketNameLength = 0;
			// Bounds of 63 to 63, matching the BucketName setter check and the descriptor's
			// GetListInfo.
			this.bucketName = new BoundedList<byte>(typeof (byte), 63, 63);

			// Setting base.Leaf skips the override's check. After construction only GetBucketAcl
			// is accepted.
			base.Leaf = OssAliyunManagementLeaf.GetBucketAcl;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeGetBucketAcl"/> class.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeGetBucketAcl(
			byte bucketNameLength,
			IEnumerable<byte> bucketName)
			: this()
		{
			this.BucketNameLength = bucketNameLength;
			// Fills the list created by this() through ListOps.SetEntries rather than through the
			// BucketName setter.
			ListOps.SetEntries(this.BucketName, bucketName);
		}
		#endregion

		#region Accessors

		/// <summary>
		/// Gets or sets the bucket name length.
		/// </summary>
		/// <value>The bucket name length.</value>
		public byte BucketNameLength
		{
			get
			{
				return this.bucketNameLength;
			}
			set
			{
				// No PropertyChanged event is raised when the value is unchanged.
				if (value == this.BucketNameLength)
				{
					return;
				}
				this.bucketNameLength = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BucketNameLength"));
			}
		}

		/// <summary>
		/// Gets or sets the bucket name.
		/// </summary>
		/// <value>The bucket name.</value>
		public IList<byte> BucketName
		{
			get
			{
				return this.bucketName;
			}
			set
			{
				// This is a reference check only. An equal but separate list still replaces the
				// current one and raises the event.
				if (value == this.BucketName)
				{
					return;
				}
				if (value == null) throw new ArgumentNullException();
				// A list of any other size throws before the field changes, which keeps Pack's
				// output at exactly 63 name bytes.
				if (value.Count != 63) throw new ArgumentException("List count must be fixed size of 63");
				// The caller's list is kept by reference rather than copied here.
				this.bucketName = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BucketName"));
			}
		}

		/// <summary>
		/// Gets or sets the leaf.
		/// </summary>
		/// <value>The leaf.</value>
		public override OssAliyunManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only GetBucketAcl passes the check. It is not forwarded to base.Leaf, so setting
				// it has no effect.
				if (value != OssAliyunManagementLeaf.GetBucketAcl)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBucketAcl");
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Equalses the specified instance of OssAliyunManagementRequestLeafAttributeGetBucketAcl.
		/// </summary>
		/// <param name="other">The instance to compare to.</param>
		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeGetBucketAcl other)
		{
			if (other == null)
			{
				return false;
			}
			// SequenceEqual compares the 63 name bytes one by one rather than comparing list
			// references.
			return base.Equals(other) &&
				this.BucketNameLength.Equals(other.BucketNameLength) && this.BucketName.SequenceEqual(other.BucketName);
		}

		#region Overridden Public Methods

		/// <summary>
		/// Equalses the specified instance of OssAliyunManagementRequestLeafAttributeGetBucketAcl.
		/// </summary>
		/// <param name="other">The instance to compare to.</param>
		public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
		{
			// Accepts this type or a subclass. Any other leaf attribute, or null, gives false.
			if ((other != null) && typeof (OssAliyunManagementRequestLeafAttributeGetBucketAcl).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((OssAliyunManagementRequestLeafAttributeGetBucketAcl)other);
			}
			return false;
		}

		/// <summary>
		/// Packs the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			// The base fields come first, followed by the 64 bytes counted in
			// GetSpecificByteLength.
			base.Pack(writer);
			// A length of 5 still writes all 63 BucketName bytes after it.
			writer.Write(this.BucketNameLength);
			for (int i = 0; i < this.BucketName.Count; i++)
			{
				writer.Write(this.BucketName[i]);
			}
		}

		/// <summary>
		/// Clones the specific.
		/// </summary>
		/// <returns></returns>
		public OssAliyunManagementRequestLeafAttributeGetBucketAcl CloneSpecific()
		{
			// The leaf comes from the parameterless constructor. Then the two fields declared here
			// are copied across.
			var clone = new OssAliyunManagementRequestLeafAttributeGetBucketAcl();
			clone.BucketNameLength = this.BucketNameLength;
			// The cloned list goes through the setter, so it must keep 63 entries.
			clone.BucketName = ListOps.Clone(this.BucketName);
			return clone;
		}

		/// <summary>
		/// Gets the length of the specific byte.
		/// </summary>
		/// <returns></returns>
		protected override int GetSpecificByteLength()
		{
			// 1 length byte + 63 bucket name bytes. This must change along with Pack.
			return 64;
		}

		/// <summary>
		/// Reachable only through an IHasByteLength reference. It defers to the base class's
		/// GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}

		/// <summary>
		/// Writes the description.
		/// </summary>
		/// <param name="builder">The builder.</param>
		/// <param name="indent">The indent.</param>
		public override void WriteDescription(System.Text.StringBuilder builder, String indent)
		{
			base.WriteDescription(builder, indent);
			PrintField("Bucket name length", this.BucketNameLength, builder, indent);
			// Hex mode matches the DisplayMode of the BucketName descriptor.
			PrintField("Bucket name", this.BucketName, builder, indent, FieldDisplayMode.Hex);
		}

		/// <summary>
		/// Reads the length byte and then the name bytes, in Pack's order. Each field has its own
		/// try, and failures go to the unpacker with the field name and stream. The catch does not
		/// rethrow, so the bucket name is still read after a failed length byte unless
		/// HandleException throws.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new Unpacker();
			try
			{
				this.BucketNameLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "BucketNameLength", reader.BaseStream);
			}
			try
			{
				// Overwrites the existing entries in place. The number of bytes read is
				// BucketName.Count.
				for (int i = 0; i < this.BucketName.Count; i++)
				{
					this.BucketName[i] = reader.ReadByte();
				}
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "BucketName", reader.BaseStream);
			}

			// Returns whatever the unpacker recorded across both fields.
			return unpacker.Result;
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}
		#endregion

		#endregion
	}

	internal class _OssAliyunManagementRequestLeafAttributeGetBucketAcl_Descriptor : StructureDescriptor<OssAliyunManagementRequestLeafAttributeGetBucketAcl>
	{
		public _OssAliyunManagementRequestLeafAttributeGetBucketAcl_Descriptor() : base("OssAliyunManagementRequestLeafAttributeGetBucketAcl", "OSS Aliyun Management Request Leaf Attribute Get bucket ACL", "", null) {}
		/// <summary>
		/// The order matches Pack and UnpackClassifiedFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OssAliyunManagementRequestLeafAttributeGetBucketAcl_BucketNameLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeGetBucketAcl_BucketNameFieldDescriptor()
			};
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeGetBucketAcl_BucketNameLengthFieldDescriptor:
		FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeGetBucketAcl>
	{
		public OssAliyunManagementRequestLeafAttributeGetBucketAcl_BucketNameLengthFieldDescriptor()
			: base("BucketNameLength", "Bucket name length", "") {}
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeGetBucketAcl parent)
		{
			return parent.BucketNameLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeGetBucketAcl parent, byte value)
		{
			parent.BucketNameLength = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeGetBucketAcl_BucketNameFieldDescriptor:
		FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeGetBucketAcl>
	{
		public OssAliyunManagementRequestLeafAttributeGetBucketAcl_BucketNameFieldDescriptor()
			: base("BucketName", "Bucket name", "") {}

		/// <summary>
		/// Shows the bucket name bytes in hex, the same mode WriteDescription passes.
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Hex;
			}
		}

		public override IListFieldInfo GetListInfo()
		{
			// Fixed bounds of 63 to 63, the setter's required count.
			return new ListFieldInfo<byte>(63, 63, null, null);
		}
		public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeGetBucketAcl parent)
		{
			return parent.BucketName;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeGetBucketAcl parent, IList<byte> value)
		{
			parent.BucketName = value;
		}
	}
}
