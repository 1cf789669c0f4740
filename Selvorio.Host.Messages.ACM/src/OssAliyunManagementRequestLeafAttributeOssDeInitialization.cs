using Utilities;
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Request for the OssDeInitialization leaf. It has no fields of its own, so packing,
	/// comparing, describing and unpacking are all left to the base class.
	/// </summary>
	public class OssAliyunManagementRequestLeafAttributeOssDeInitialization : OssAliyunManagementRequestLeafAttribute, IEquatable<OssAliyunManagementRequestLeafAttributeOssDeInitialization>, IHasByteLength
	{
		#region Constructors

		public OssAliyunManagementRequestLeafAttributeOssDeInitialization() : base()
		{
			// The classifier is fixed here, and the Leaf override below rejects any other value
			// after construction.
			base.Leaf = OssAliyunManagementLeaf.OssDeInitialization;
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
                // Assigning OssDeInitialization again is accepted and changes nothing. Any other
                // value throws, so this type always reports OssDeInitialization.
                if (value != OssAliyunManagementLeaf.OssDeInitialization) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "OssDeInitialization");
			}
		}

		#region Equality Override

		public virtual bool Equals(OssAliyunManagementRequestLeafAttributeOssDeInitialization other)
		{
			if ((object)other == null) return false;

			return (base.Equals(other));
		}

		public override bool Equals(OssAliyunManagementRequestLeafAttribute other)
		{
			// IsAssignableFrom also accepts subclasses of this type. Any other leaf type compares
			// unequal.
			if ((object)other != null && typeof(OssAliyunManagementRequestLeafAttributeOssDeInitialization).IsAssignableFrom(other.GetType())) return Equals((OssAliyunManagementRequestLeafAttributeOssDeInitialization)other);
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
			base.Pack(writer);
		}
		#endregion


		#region Cloning Methods

		/// <summary>
		/// Clones this instance of OssAliyunManagementRequestLeafAttributeOssDeInitialization.
		/// </summary>
		/// <returns>A deep copy of this instance.</returns>
		public OssAliyunManagementRequestLeafAttributeOssDeInitialization CloneSpecific()
		{
			// There are no fields to copy, so a new instance already equals this one.
			var result = new OssAliyunManagementRequestLeafAttributeOssDeInitialization();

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
			// There are no fields, so the specific length is zero and the whole length comes from
			// the base part.
			int length = 0;
			return length;
		}
		
		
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
			var unpacker = new PackableBase.Unpacker();
			// Nothing is read from the reader; the result of the new unpacker is returned as is.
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
