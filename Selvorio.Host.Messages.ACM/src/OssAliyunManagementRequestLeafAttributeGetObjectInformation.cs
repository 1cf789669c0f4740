/*
 * Holds the GetObjectInformation leaf of an OSS Aliyun management request as a length byte with a
 * fixed 63-byte bucket name, and a length byte with a fixed 64-byte object name. Pack writes the
 * base fields and then these four in order. UnpackClassifiedFields reads them back the same way
 * into the existing lists, and GetSpecificByteLength reports their 129 bytes, so all three change
 * together. The constructor fixes the leaf classifier, which the Leaf override then refuses to
 * change. The descriptor classes at the end expose the fields by name and show the bucket name as
 * hex.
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
	/// Structure for the GetObjectInformation leaf of an OSS Aliyun management request.
	/// </summary>
	public class OssAliyunManagementRequestLeafAttributeGetObjectInformation :
		OssAliyunManagementRequestLeafAttribute,
		IEquatable<OssAliyunManagementRequestLeafAttributeGetObjectInformation>,
		IHasByteLength
	{
		#region Members

		/// <summary>
		/// Stored apart from bucketName's entries. Nothing in this class checks it against the 63
		/// list bytes.
		/// </summary>
		private byte bucketNameLength;
		private IList<byte> bucketName;
		/// <summary>
		/// Length byte for objectName, written as its own byte ahead of the 64-byte list.
		/// </summary>
		private byte objectNameLength;
		private IList<byte> objectName;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeGetObjectInformation"/> class.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeGetObjectInformation()
			: base()
		{
			this.bucketNameLength = 0;
			// Bounds of 63 to 63, matching the BucketName setter and its field descriptor.
			this.bucketName = new BoundedList<byte>(typeof (byte), 63, 63);
			this.objectNameLength = 0;
			// The object name list has 64 entries, one more than the bucket name list.
			this.objectName = new BoundedList<byte>(typeof (byte), 64, 64);

			// Set on base.Leaf directly, so the override's check is bypassed. Afterwards only
			// GetObjectInformation is accepted.
			base.Leaf = OssAliyunManagementLeaf.GetObjectInformation;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeGetObjectInformation"/> class.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeGetObjectInformation(
			byte bucketNameLength,
			IEnumerable<byte> bucketName,
			byte objectNameLength,
			IEnumerable<byte> objectName)
			: this()
		{
			// Goes through the property, so a nonzero value raises PropertyChanged and zero, the
			// default, does not.
			this.BucketNameLength = bucketNameLength;
			// ListOps.SetEntries fills the list made by this(), so the BucketName setter and its
			// count check are not used here.
			ListOps.SetEntries(this.BucketName, bucketName);
			this.ObjectNameLength = objectNameLength;
			ListOps.SetEntries(this.ObjectName, objectName);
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
				// Setting an unchanged value returns early and raises no event.
				if (value == this.BucketNameLength)
				{
					return;
				}
				this.bucketNameLength = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BucketNameLength"));
			}
		}

		/// <summary>
		/// Gets or sets the name of the bucket.
		/// </summary>
		/// <value>The name of the bucket.</value>
		public IList<byte> BucketName
		{
			get
			{
				return this.bucketName;
			}
			set
			{
				// This is a reference comparison. A distinct list with equal contents is still
				// assigned and raises the event.
				if (value == this.BucketName)
				{
					return;
				}
				if (value == null) throw new ArgumentNullException();
				// Any count other than 63 throws before the field changes, which keeps Pack's
				// output at 129 bytes after the base fields.
				if (value.Count != 63) throw new ArgumentException("List count must be fixed size of 63");
				// The given list is kept by reference, so the caller's later edits to it show up
				// here.
				this.bucketName = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BucketName"));
			}
		}

		/// <summary>
		/// Gets or sets the length of the object name.
		/// </summary>
		/// <value>The length of the object name.</value>
		public byte ObjectNameLength
		{
			get
			{
				return this.objectNameLength;
			}
			set
			{
				if (value == this.ObjectNameLength)
				{
					return;
				}
				this.objectNameLength = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ObjectNameLength"));
			}
		}

		/// <summary>
		/// Gets or sets the name of the object.
		/// </summary>
		/// <value>The name of the object.</value>
		public IList<byte> ObjectName
		{
			get
			{
				return this.objectName;
			}
			set
			{
				if (value == this.ObjectName)
				{
					return;
				}
				if (value == null) throw new ArgumentNullException();
				// Same rule as BucketName, but with exactly 64 entries.
				if (value.Count != 64) throw new ArgumentException("List count must be fixed size of 64");
				this.objectName = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ObjectName"));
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
				// Only GetObjectInformation passes the check. It is not passed to base.Leaf, so
				// the assignment has no effect.
				if (value != OssAliyunManagementLeaf.GetObjectInformation)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetObjectInformation");
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Equalses the specified instance of OssAliyunManagementRequestLeafAttributeGetObjectInformation.
		/// </summary>
		/// <param name="other">The instance to compare to.</param>
		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeGetObjectInformation other)
		{
			if (other == null)
			{
				return false;
			}
			// The lists are compared byte by byte with SequenceEqual. The length bytes and the
			// inherited fields must also match.
			return base.Equals(other) &&
				this.BucketNameLength.Equals(other.BucketNameLength) && this.BucketName.SequenceEqual(other.BucketName) &&
				this.ObjectNameLength.Equals(other.ObjectNameLength) && this.ObjectName.SequenceEqual(other.ObjectName);
		}

		#region Overridden Public Methods

		/// <summary>
		/// Equalses the specified instance of OssAliyunManagementRequestLeafAttributeGetObjectInformation.
		/// </summary>
		/// <param name="other">The instance to compare to.</param>
		public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
		{
			// Accepts this type or a subclass. Null or any other leaf type yields false.
			if ((other != null) && typeof (OssAliyunManagementRequestLeafAttributeGetObjectInformation).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((OssAliyunManagementRequestLeafAttributeGetObjectInformation)other);
			}
			return false;
		}

		/// <summary>
		/// Packs the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			// The base fields go first, then 1 + 63 + 1 + 64 = 129 bytes.
			base.Pack(writer);
			writer.Write(this.BucketNameLength);
			// All entries are written regardless of BucketNameLength, so a length of 10 still
			// emits 63 bytes.
			for (int i = 0; i < this.BucketName.Count; i++)
			{
				writer.Write(this.BucketName[i]);
			}
			writer.Write(this.ObjectNameLength);
			// Likewise writes all 64 ObjectName entries, whatever ObjectNameLength holds.
			for (int i = 0; i < this.ObjectName.Count; i++)
			{
				writer.Write(this.ObjectName[i]);
			}
		}

		/// <summary>
		/// Clones the specific.
		/// </summary>
		/// <returns></returns>
		public OssAliyunManagementRequestLeafAttributeGetObjectInformation CloneSpecific()
		{
			// The parameterless constructor sets the GetObjectInformation leaf. Only the four
			// fields declared here are then copied.
			var clone = new OssAliyunManagementRequestLeafAttributeGetObjectInformation();
			clone.BucketNameLength = this.BucketNameLength;
			// Assigned through the setter, so the cloned list must keep 63 entries; ObjectName's
			// clone likewise needs 64.
			clone.BucketName = ListOps.Clone(this.BucketName);
			clone.ObjectNameLength = this.ObjectNameLength;
			clone.ObjectName = ListOps.Clone(this.ObjectName);
			return clone;
		}

		/// <summary>
		/// Gets the length of the specific byte.
		/// </summary>
		/// <returns></returns>
		protected override int GetSpecificByteLength()
		{
			// 1 + 63 + 1 + 64 bytes, in the order Pack writes them.
			return 129;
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
			PrintField("Object name length", this.ObjectNameLength, builder, indent);
			PrintField("Object name", this.ObjectName, builder, indent, FieldDisplayMode.Hex);
		}

		/// <summary>
		/// Reads the four fields in Pack's order, each in its own try. A failure is reported to the
		/// unpacker with the field name and stream. The catch does not rethrow, so the later fields
		/// are still read unless HandleException throws.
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
				// Overwrites the existing entries in place and reads exactly BucketName.Count
				// bytes.
				for (int i = 0; i < this.BucketName.Count; i++)
				{
					this.BucketName[i] = reader.ReadByte();
				}
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "BucketName", reader.BaseStream);
			}
			try
			{
				this.ObjectNameLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "ObjectNameLength", reader.BaseStream);
			}
			try
			{
				// Reads ObjectName.Count bytes, 64 for any list the setter accepts.
				for (int i = 0; i < this.ObjectName.Count; i++)
				{
					this.ObjectName[i] = reader.ReadByte();
				}
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "ObjectName", reader.BaseStream);
			}

			// Returns whatever the unpacker recorded across the four fields.
			return unpacker.Result;
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// Returns the typed copy from CloneSpecific as object.
			return this.CloneSpecific();
		}
		#endregion

		#endregion
	}

	internal class _OssAliyunManagementRequestLeafAttributeGetObjectInformation_Descriptor : StructureDescriptor<OssAliyunManagementRequestLeafAttributeGetObjectInformation>
	{
		public _OssAliyunManagementRequestLeafAttributeGetObjectInformation_Descriptor() : base("OssAliyunManagementRequestLeafAttributeGetObjectInformation", "OSS Aliyun Management Request Leaf Attribute Get object information", "", null) {}
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Lists the field descriptors in the order Pack writes the fields.
			return new IFieldDescriptor[]
			{
				new OssAliyunManagementRequestLeafAttributeGetObjectInformation_BucketNameLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeGetObjectInformation_BucketNameFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeGetObjectInformation_ObjectNameLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeGetObjectInformation_ObjectNameFieldDescriptor()
			};
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeGetObjectInformation_BucketNameLengthFieldDescriptor:
		FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeGetObjectInformation>
	{
		public OssAliyunManagementRequestLeafAttributeGetObjectInformation_BucketNameLengthFieldDescriptor()
			: base("BucketNameLength", "Bucket name length", "") {}
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent)
		{
			return parent.BucketNameLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent, byte value)
		{
			parent.BucketNameLength = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeGetObjectInformation_BucketNameFieldDescriptor:
		FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeGetObjectInformation>
	{
		public OssAliyunManagementRequestLeafAttributeGetObjectInformation_BucketNameFieldDescriptor()
			: base("BucketName", "Bucket name", "") {}

		/// <summary>
		/// Shows the bucket name bytes in hex, as WriteDescription does.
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
			// Fixed bounds of 63 to 63, matching the BucketName setter.
			return new ListFieldInfo<byte>(63, 63, null, null);
		}
		public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent)
		{
			return parent.BucketName;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent, IList<byte> value)
		{
			parent.BucketName = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeGetObjectInformation_ObjectNameLengthFieldDescriptor:
		FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeGetObjectInformation>
	{
		public OssAliyunManagementRequestLeafAttributeGetObjectInformation_ObjectNameLengthFieldDescriptor()
			: base("ObjectNameLength", "Object name length", "") {}
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent)
		{
			return parent.ObjectNameLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent, byte value)
		{
			parent.ObjectNameLength = value;
		}
	}
}
