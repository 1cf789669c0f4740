/*
 * Holds the DeleteObject leaf of an OSS Aliyun management request as two length bytes and two
 * fixed-size byte lists, a 63-byte bucket name and a 64-byte object name, and moves them to and
 * from binary form. Pack writes the base fields, then the bucket length, the 63 bucket bytes, the
 * object length and the 64 object bytes. UnpackClassifiedFields reads the same four fields in the
 * same order into the existing lists, so Pack, UnpackClassifiedFields and GetSpecificByteLength
 * have to change together. The leaf classifier is set once by the constructor and guarded by the
 * Leaf override. The descriptor classes at the end expose the four fields by name for generic get
 * and set.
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
	/// Structure for the DeleteObject leaf of an OSS Aliyun management request.
	/// </summary>
	public class OssAliyunManagementRequestLeafAttributeDeleteObject :
		OssAliyunManagementRequestLeafAttribute,
		IEquatable<OssAliyunManagementRequestLeafAttributeDeleteObject>,
		IHasByteLength
	{
		#region Members

		/// <summary>
		/// Kept apart from bucketName's entries. Nothing in this class checks it against the 63
		/// list bytes, and Pack writes all 63 bytes whatever this holds.
		/// </summary>
		private byte bucketNameLength;
		private IList<byte> bucketName;
		/// <summary>
		/// Length byte for objectName. Like bucketNameLength, it is written as its own byte ahead
		/// of the 64-byte list.
		/// </summary>
		private byte objectNameLenght;
		private IList<byte> objectName;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeDeleteObject"/> class.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeDeleteObject()
			: base()
		{
			this.bucketNameLength = 0;
			// Sized 63 to 63, the same count the BucketName setter enforces and the field
			// descriptor's GetListInfo reports.
			this.bucketName = new BoundedList<byte>(typeof (byte), 63, 63);
			this.objectNameLenght = 0;
			// The object name list has 64 entries rather than 63. Pack and UnpackClassifiedFields
			// iterate over whatever Count this list has.
			this.objectName = new BoundedList<byte>(typeof (byte), 64, 64);

			// Assigned through base.Leaf, so the guarded override below is bypassed here. After
			// construction that override accepts only DeleteObject.
			base.Leaf = OssAliyunManagementLeaf.DeleteObject;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OssAliyunManagementRequestLeafAttributeDeleteObject"/> class.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeDeleteObject(
			byte bucketNameLength,
			IEnumerable<byte> bucketName,
			byte objectNameLenght,
			IEnumerable<byte> objectName)
			: this()
		{
			// Goes through the property, so a nonzero length raises PropertyChanged. A zero
			// matches the default and raises nothing.
			this.BucketNameLength = bucketNameLength;
			// ListOps.SetEntries receives the list built by this(), not a new list, so the
			// BucketName setter and its count check are not used on this path.
			ListOps.SetEntries(this.BucketName, bucketName);
			this.ObjectNameLenght = objectNameLenght;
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
				// Comparing before assigning means that setting the same value again raises no
				// PropertyChanged event.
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
				// This is a reference comparison. Assigning the list already held does nothing,
				// while an equal but distinct list is still swapped in and raises the event.
				if (value == this.BucketName)
				{
					return;
				}
				if (value == null) throw new ArgumentNullException();
				// The count must be exactly 63 to keep Pack's output in line with the 129 from
				// GetSpecificByteLength. A list of 62 or 64 entries throws and leaves the old list
				// in place.
				if (value.Count != 63) throw new ArgumentException("List count must be fixed size of 63");
				// The caller's list is stored by reference, so changes the caller later makes to
				// that list show up here.
				this.bucketName = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("BucketName"));
			}
		}

		/// <summary>
		/// Gets or sets the object name lenght.
		/// </summary>
		/// <value>The object name lenght.</value>
		public byte ObjectNameLenght
		{
			get
			{
				return this.objectNameLenght;
			}
			set
			{
				if (value == this.ObjectNameLenght)
				{
					return;
				}
				this.objectNameLenght = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ObjectNameLenght"));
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
				// Any other leaf value throws. Assigning DeleteObject passes the check but changes
				// nothing, because base.Leaf is not set.
				if (value != OssAliyunManagementLeaf.DeleteObject)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from DeleteObject");
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Equalses the specified instance of OssAliyunManagementRequestLeafAttributeDeleteObject.
		/// </summary>
		/// <param name="other">The instance to compare to.</param>
		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeDeleteObject other)
		{
			if (other == null)
			{
				return false;
			}
			// base.Equals covers the inherited fields. The name lists are compared element by
			// element with SequenceEqual, so separate but identical byte lists count as equal.
			return base.Equals(other) &&
				this.BucketNameLength.Equals(other.BucketNameLength) && this.BucketName.SequenceEqual(other.BucketName) &&
				this.ObjectNameLenght.Equals(other.ObjectNameLenght) && this.ObjectName.SequenceEqual(other.ObjectName);
		}

		#region Overridden Public Methods

		/// <summary>
		/// Equalses the specified instance of OssAliyunManagementRequestLeafAttributeDeleteObject.
		/// </summary>
		/// <param name="other">The instance to compare to.</param>
		public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
		{
			// IsAssignableFrom accepts this type and any subclass. Other leaf types and null give
			// false without reaching the typed overload.
			if ((other != null) && typeof (OssAliyunManagementRequestLeafAttributeDeleteObject).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((OssAliyunManagementRequestLeafAttributeDeleteObject)other);
			}
			return false;
		}

		/// <summary>
		/// Packs the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			// The base fields come first. After them this method adds 1 + 63 + 1 + 64 = 129 bytes,
			// the figure GetSpecificByteLength returns.
			base.Pack(writer);
			writer.Write(this.BucketNameLength);
			// Every list entry is written whatever BucketNameLength says, so a length of 3 still
			// emits all 63 bytes.
			for (int i = 0; i < this.BucketName.Count; i++)
			{
				writer.Write(this.BucketName[i]);
			}
			writer.Write(this.ObjectNameLenght);
			for (int i = 0; i < this.ObjectName.Count; i++)
			{
				writer.Write(this.ObjectName[i]);
			}
		}

		/// <summary>
		/// Clones the specific.
		/// </summary>
		/// <returns></returns>
		public OssAliyunManagementRequestLeafAttributeDeleteObject CloneSpecific()
		{
			// The parameterless constructor supplies the DeleteObject leaf. Only the four fields
			// declared in this class are copied onto it.
			var clone = new OssAliyunManagementRequestLeafAttributeDeleteObject();
			clone.BucketNameLength = this.BucketNameLength;
			// The list from ListOps.Clone is assigned through the BucketName setter, so it must
			// still hold 63 entries or the setter throws.
			clone.BucketName = ListOps.Clone(this.BucketName);
			clone.ObjectNameLenght = this.ObjectNameLenght;
			clone.ObjectName = ListOps.Clone(this.ObjectName);
			return clone;
		}

		/// <summary>
		/// Gets the length of the specific byte.
		/// </summary>
		/// <returns></returns>
		protected override int GetSpecificByteLength()
		{
			// 1 bucket length byte + 63 bucket bytes + 1 object length byte + 64 object bytes.
			// This must change whenever Pack changes a size.
			return 129;
		}

		/// <summary>
		/// Explicit interface member, reachable only through an IHasByteLength reference. It defers
		/// to GetByteLength from the base class.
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
			// Fields are printed in the same order that Pack writes them.
			PrintField("Bucket Name Length", this.BucketNameLength, builder, indent);
			PrintField("Bucket Name", this.BucketName, builder, indent);
			PrintField("Object Name Lenght", this.ObjectNameLenght, builder, indent);
			PrintField("Object Name", this.ObjectName, builder, indent);
		}

		/// <summary>
		/// Reads the four fields in Pack's order. Each field has its own try block, and a failure
		/// is passed to the unpacker with the field name and the base stream. The catch does not
		/// rethrow, so reading goes on to the next field unless HandleException throws. The
		/// unpacker's accumulated result is returned.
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
				// Fills the existing list in place, one byte per entry, so the number of bytes
				// read equals BucketName.Count. That count is 63 for any list the setter accepts.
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
				this.ObjectNameLenght = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "ObjectNameLenght", reader.BaseStream);
			}
			try
			{
				// Reads exactly ObjectName.Count bytes, 64 for any list the setter accepts, into
				// the entries in place.
				for (int i = 0; i < this.ObjectName.Count; i++)
				{
					this.ObjectName[i] = reader.ReadByte();
				}
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "ObjectName", reader.BaseStream);
			}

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

	/// <summary>
	/// Names the structure for the MetaStructure framework and lists its field descriptors in the
	/// same order that Pack writes the fields.
	/// </summary>
	internal class _OssAliyunManagementRequestLeafAttributeDeleteObject_Descriptor : StructureDescriptor<OssAliyunManagementRequestLeafAttributeDeleteObject>
	{
		public _OssAliyunManagementRequestLeafAttributeDeleteObject_Descriptor() : base("OssAliyunManagementRequestLeafAttributeDeleteObject", "OSS Aliyun Management Request Leaf Attribute Delete Object", "", null) {}
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OssAliyunManagementRequestLeafAttributeDeleteObject_BucketNameLengthFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeDeleteObject_BucketNameFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeDeleteObject_ObjectNameLenghtFieldDescriptor(),
				new OssAliyunManagementRequestLeafAttributeDeleteObject_ObjectNameFieldDescriptor()
			};
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeDeleteObject_BucketNameLengthFieldDescriptor:
		FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeDeleteObject>
	{
		public OssAliyunManagementRequestLeafAttributeDeleteObject_BucketNameLengthFieldDescriptor()
			: base("BucketNameLength", "Bucket Name Length", "") {}
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent)
		{
			return parent.BucketNameLength;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent, byte value)
		{
			parent.BucketNameLength = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeDeleteObject_BucketNameFieldDescriptor:
		FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeDeleteObject>
	{
		public OssAliyunManagementRequestLeafAttributeDeleteObject_BucketNameFieldDescriptor()
			: base("BucketName", "Bucket Name", "") {}
		public override IListFieldInfo GetListInfo()
		{
			// Fixed bounds of 63 to 63, matching the BucketName setter.
			return new ListFieldInfo<byte>(63, 63, null, null);
		}
		public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent)
		{
			return parent.BucketName;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent, IList<byte> value)
		{
			parent.BucketName = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeDeleteObject_ObjectNameLenghtFieldDescriptor:
		FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeDeleteObject>
	{
		public OssAliyunManagementRequestLeafAttributeDeleteObject_ObjectNameLenghtFieldDescriptor()
			: base("ObjectNameLenght", "Object Name Lenght", "") {}
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent)
		{
			return parent.ObjectNameLenght;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent, byte value)
		{
			parent.ObjectNameLenght = value;
		}
	}

	internal class OssAliyunManagementRequestLeafAttributeDeleteObject_ObjectNameFieldDescriptor:
		FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeDeleteObject>
	{
		public OssAliyunManagementRequestLeafAttributeDeleteObject_ObjectNameFieldDescriptor()
			: base("ObjectName", "Object Name", "") {}
		public override IListFieldInfo GetListInfo()
		{
			// Fixed bounds of 64 to 64, matching the ObjectName setter.
			return new ListFieldInfo<byte>(64, 64, null, null);
		}
		public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent)
		{
			return parent.ObjectName;
		}

		public override void SetValue(OssAliyunManagementRequestLeafAttributeDeleteObject parent, IList<byte> value)
		{
			parent.ObjectName = value;
		}
	}
}
