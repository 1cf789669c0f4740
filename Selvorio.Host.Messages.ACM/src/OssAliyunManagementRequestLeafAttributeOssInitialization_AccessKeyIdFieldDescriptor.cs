/*
 * Gives the framework get and set access to the AccessKeyId list of the initialization attribute,
 * shown as a value.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for AccessKeyId.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdFieldDescriptor : FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeOssInitialization>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdFieldDescriptor()
			:base("AccessKeyId", "Access key id", "")
		{ }

		/// <inheritdoc />
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Value;
			}
		}
		
		/// <inheritdoc />
		public override IListFieldInfo GetListInfo()
		{
			// Passes 64 for both size arguments and no length descriptor, matching the parent
			// setter, which throws unless a replacement list holds exactly 64 entries.
			return new ListFieldInfo<byte>(
				 ( 64 ),
				 ( 64 ),
				 null);
		}

		/// <inheritdoc />
		public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent)
		{
			return parent.AccessKeyId;
		}
		
		/// <inheritdoc />
		public override void SetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent, IList<byte> value)
		{
			// Goes through the parent's property setter, so a null list or a count other than 64
			// throws.
			parent.AccessKeyId = value;
		}
	}
}
