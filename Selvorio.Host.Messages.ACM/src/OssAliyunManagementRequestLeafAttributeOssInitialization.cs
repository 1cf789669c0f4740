/*
 * Holds three byte lists, each paired with a one-byte length, and moves them to and from a binary
 * stream after the base class's own fields. Pack writes length, 64 bytes, length, 64 bytes,
 * length, 64 bytes. UnpackClassifiedFields reads the same sequence and GetSpecificByteLength
 * counts it, so those three methods and the structure descriptor's field list must change
 * together. The classifier is fixed to OssInitialization in the constructor, and the setters raise
 * PropertyChanged only when a value or list instance actually changes.
 */
using Utilities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
	public class OssAliyunManagementRequestLeafAttributeOssInitialization : OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeOssInitialization>, IHasByteLength
	{
		#region Private Fields

		/// <summary>
		/// Each length byte is stored apart from its list, and nothing here ties its value to the
		/// list contents; the list is always packed and unpacked at its full count.
		/// </summary>
		private byte _ossEndpointLength;
		private IList<byte> _ossEndpoint;
		private byte _accessKeyIdLength;
		private IList<byte> _accessKeyId;
		private byte _accessKeySecretLength;
		private IList<byte> _accessKeySecret;

		#endregion

		#region Constructors

		public OssAliyunManagementRequestLeafAttributeOssInitialization() : base()
		{
			_ossEndpointLength = 0;
			// Each list starts as a BoundedList created with 64 and 64. Unpacking assigns by index
			// up to the list's Count instead of adding, so the bytes read per list depend on this
			// starting count.
			_ossEndpoint = new BoundedList<byte>( typeof( byte ), 64, 64);
			_accessKeyIdLength = 0;
			_accessKeyId = new BoundedList<byte>( typeof( byte ), 64, 64);
			_accessKeySecretLength = 0;
			_accessKeySecret = new BoundedList<byte>( typeof( byte ), 64, 64);
			// The classifier goes through base.Leaf because the overridden Leaf setter below
			// stores nothing.
			base.Leaf = OssAliyunManagementLeaf.OssInitialization;
		}

		/// <summary>
		/// Chains to the default constructor so the lists exist and the classifier is set before
		/// the values are applied.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeOssInitialization(byte ossEndpointLength, IEnumerable<byte> ossEndpoint, byte accessKeyIdLength, IEnumerable<byte> accessKeyId, byte accessKeySecretLength, IEnumerable<byte> accessKeySecret) : this()
		{
			OssEndpointLength = ossEndpointLength;
			ListOps.SetEntries(OssEndpoint, ossEndpoint);
			AccessKeyIdLength = accessKeyIdLength;
			ListOps.SetEntries(AccessKeyId, accessKeyId);
			AccessKeySecretLength = accessKeySecretLength;
			ListOps.SetEntries(AccessKeySecret, accessKeySecret);
		}

		#endregion

		#region Field Definitions

		/// <summary>
		/// Oss endpoint length
		/// </summary>
		public byte OssEndpointLength
		{
			get
			{
				return _ossEndpointLength;
			}
			set
			{
				// Assigning the current value is a no-op and raises no PropertyChanged.
				if (value != _ossEndpointLength)
				{
					_ossEndpointLength = value;
					OnPropertyChanged(new PropertyChangedEventArgs("OssEndpointLength"));	
				}
			}
		}

		/// <summary>
		/// Oss endpoint
		/// </summary>
		public IList<byte> OssEndpoint
		{
			get
			{
				return _ossEndpoint;
			}
			set
			{
				// Assigning the same list instance returns before any check. A null list throws,
				// and so does any list whose count is not exactly 64, which keeps Pack in line
				// with GetSpecificByteLength.
				if (value == _ossEndpoint) return;
				if (value == null) throw new ArgumentNullException();
				if (value.Count != 64) throw new ArgumentException("List count must be fixed size of 64");
				_ossEndpoint = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OssEndpoint"));
			}
		}

		/// <summary>
		/// Access key id length
		/// </summary>
		public byte AccessKeyIdLength
		{
			get
			{
				return _accessKeyIdLength;
			}
			set
			{
				if (value != _accessKeyIdLength)
				{
					_accessKeyIdLength = value;
					OnPropertyChanged(new PropertyChangedEventArgs("AccessKeyIdLength"));	
				}
			}
		}

		/// <summary>
		/// Access key id
		/// </summary>
		public IList<byte> AccessKeyId
		{
			get
			{
				return _accessKeyId;
			}
			set
			{
				if (value == _accessKeyId) return;
				if (value == null) throw new ArgumentNullException();
				if (value.Count != 64) throw new ArgumentException("List count must be fixed size of 64");
				_accessKeyId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AccessKeyId"));
			}
		}

		/// <summary>
		/// Access key secret length
		/// </summary>
		public byte AccessKeySecretLength
		{
			get
			{
				return _accessKeySecretLength;
			}
			set
			{
				if (value != _accessKeySecretLength)
				{
					_accessKeySecretLength = value;
					OnPropertyChanged(new PropertyChangedEventArgs("AccessKeySecretLength"));	
				}
			}
		}

		/// <summary>
		/// Access key secret
		/// </summary>
		public IList<byte> AccessKeySecret
		{
			get
			{
				return _accessKeySecret;
			}
			set
			{
				if (value == _accessKeySecret) return;
				if (value == null) throw new ArgumentNullException();
				if (value.Count != 64) throw new ArgumentException("List count must be fixed size of 64");
				_accessKeySecret = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AccessKeySecret"));
			}
		}
		#endregion
		
		public override OssAliyunManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Re-assigning OssInitialization is accepted without effect; any other leaf
				// throws, so the classifier set in the constructor cannot change.
				if (value != OssAliyunManagementLeaf.OssInitialization) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "OssInitialization");
			}
		}

		#region Equality Override

		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeOssInitialization other)
		{
			if ((object)other == null) return false;

			// Compares the base fields, each length byte by value and each list element by element
			// with SequenceEqual, so equal contents held in different list objects compare equal.
			return (base.Equals(other) && OssEndpointLength.Equals(other.OssEndpointLength) && OssEndpoint.SequenceEqual(other.OssEndpoint) && AccessKeyIdLength.Equals(other.AccessKeyIdLength) && AccessKeyId.SequenceEqual(other.AccessKeyId) && AccessKeySecretLength.Equals(other.AccessKeySecretLength) && AccessKeySecret.SequenceEqual(other.AccessKeySecret));
		}

		public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
		{
			// Accepts this type or a subclass and forwards to the typed overload; null or any
			// other leaf attribute compares unequal.
			if ((object)other != null && typeof(OssAliyunManagementRequestLeafAttributeOssInitialization).IsAssignableFrom(other.GetType())) return Equals((OssAliyunManagementRequestLeafAttributeOssInitialization)other);
			else return false;
		}

		#endregion

		#region Packing Override

		/// <summary>
		 /// Packs the model using the passed writer
		 /// </summary>
		 /// <param name="writer">The IEndianBinaryWriter with which the class is packed</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			// Base fields are written first, then each length byte followed by every byte of its
			// list, 195 bytes for 64-entry lists. UnpackClassifiedFields must read in this same
			// order.
			base.Pack(writer);
			writer.Write(OssEndpointLength);
			for(int i0 = 0; i0 < OssEndpoint.Count; i0++)
			{
				writer.Write(OssEndpoint[i0]);
			}
			writer.Write(AccessKeyIdLength);
			for(int i1 = 0; i1 < AccessKeyId.Count; i1++)
			{
				writer.Write(AccessKeyId[i1]);
			}
			writer.Write(AccessKeySecretLength);
			for(int i2 = 0; i2 < AccessKeySecret.Count; i2++)
			{
				writer.Write(AccessKeySecret[i2]);
			}
		}
		#endregion


		#region Cloning Methods

		/// <summary>
		/// Clones this instance of OssAliyunManagementRequestLeafAttributeOssInitialization.
		/// </summary>
		/// <returns>A deep copy of this instance.</returns>
		public OssAliyunManagementRequestLeafAttributeOssInitialization CloneSpecific()
		{
			var result = new OssAliyunManagementRequestLeafAttributeOssInitialization();
			result.OssEndpointLength = OssEndpointLength;
			// The lists are cloned and assigned through the setters, so each cloned list must
			// still hold 64 entries or the setter throws.
			result.OssEndpoint = ListOps.Clone(OssEndpoint);
			result.AccessKeyIdLength = AccessKeyIdLength;
			result.AccessKeyId = ListOps.Clone(AccessKeyId);
			result.AccessKeySecretLength = AccessKeySecretLength;
			result.AccessKeySecret = ListOps.Clone(AccessKeySecret);
			return result;
		}
		
		#endregion


		#region Length Methods


		/// <summary>
		 /// The length of this model, minus any length field and/or classifier
		 /// </summary>
		 /// <returns>The length of this model</returns>
		protected override int GetSpecificByteLength()
		{
			// Counts a fixed 1 + 64 for each of the three pairs, 3 × 65 = 195 bytes. It uses the
			// constant 64 rather than the list counts, which matches Pack while each list holds 64
			// entries.
			int length = 0;
			length ++;
			length += 64;
			length ++;
			length += 64;
			length ++;
			length += 64;
			return length;
		}
		
		
		/// <summary>
		/// Forwards the interface call to the inherited GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{ 
			return GetByteLength();
		}
		
		#endregion

		#region Printing Override

		/// <summary>
		/// Write a description of this structure to the given string builder.
		/// </summary>
		/// <param name="builder">String builder to write the description to.</param>
		/// <param name="indent">Indent amount to use.</param>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			// Length bytes print as hidden and the lists as values, matching the Value display
			// mode of the list descriptors.
			PrintField("Oss endpoint length", OssEndpointLength, builder, indent, FieldDisplayMode.Hidden);
			PrintField("Oss endpoint", OssEndpoint, builder, indent, FieldDisplayMode.Value);
			PrintField("Access key id length", AccessKeyIdLength, builder, indent, FieldDisplayMode.Hidden);
			PrintField("Access key id", AccessKeyId, builder, indent, FieldDisplayMode.Value);
			PrintField("Access key secret length", AccessKeySecretLength, builder, indent, FieldDisplayMode.Hidden);
			PrintField("Access key secret", AccessKeySecret, builder, indent, FieldDisplayMode.Value);
		}
		#endregion

		#region Unpack Override
		
		/// <summary>
		 /// Unpack classified fields from the file
		 /// </summary>
		 /// <param name="reader">The EndianBinaryReader with which the fields are unpacked</param>
		 /// <returns>A result enum that says how successful the unpack process was </returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{	
			// Each field is read in its own try block. A failure goes to the unpacker with the
			// field name and stream, the later fields are still attempted, and the returned result
			// comes from the unpacker.
			var unpacker = new PackableBase.Unpacker();
			try
			{
				OssEndpointLength = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "OssEndpointLength", reader.BaseStream);
			}
			try
			{
				// Reads exactly Count bytes into the existing list by index. The length byte read
				// just before does not change how many bytes are consumed, so a length of 10 still
				// consumes 64 bytes when the list holds 64.
				for (int i = 0; i < OssEndpoint.Count; i++)
				{
					OssEndpoint[i] = reader.ReadByte();
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "OssEndpoint", reader.BaseStream);
			}
			try
			{
				AccessKeyIdLength = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "AccessKeyIdLength", reader.BaseStream);
			}
			try
			{
				for (int i = 0; i < AccessKeyId.Count; i++)
				{
					AccessKeyId[i] = reader.ReadByte();
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "AccessKeyId", reader.BaseStream);
			}
			try
			{
				AccessKeySecretLength = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "AccessKeySecretLength", reader.BaseStream);
			}
			try
			{
				for (int i = 0; i < AccessKeySecret.Count; i++)
				{
					AccessKeySecret[i] = reader.ReadByte();
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "AccessKeySecret", reader.BaseStream);
			}
			return unpacker.Result;			
		}
		#endregion

		#region Cloning Methods

		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}
}
