/*
 * Gives the framework get and set access to the one-byte AccessKeyId length of the initialization
 * attribute, packed just before the 64-byte AccessKeyId list.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for AccessKeyIdLength.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdLengthFieldDescriptor : FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeOssInitialization>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdLengthFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdLengthFieldDescriptor()
			:base("AccessKeyIdLength", "Access key id length", "")
		{ }

		/// <inheritdoc />
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent)
		{
			return parent.AccessKeyIdLength;
		}
		
		/// <inheritdoc />
		public override void SetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent, byte value)
		{
			// Uses the parent setter, which accepts any byte and raises PropertyChanged only when
			// the value differs.
			parent.AccessKeyIdLength = value;
		}
	}
}
