/*
 * Gives the framework get and set access to the one-byte AccessKeySecret length of the
 * initialization attribute, packed just before the 64-byte AccessKeySecret list, the last field
 * written.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for AccessKeySecretLength.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeySecretLengthFieldDescriptor : FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeOssInitialization>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeySecretLengthFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeySecretLengthFieldDescriptor()
			:base("AccessKeySecretLength", "Access key secret length", "")
		{ }

		/// <inheritdoc />
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent)
		{
			return parent.AccessKeySecretLength;
		}
		
		/// <inheritdoc />
		public override void SetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent, byte value)
		{
			// Uses the parent setter, which accepts any byte and raises PropertyChanged only when
			// the value differs.
			parent.AccessKeySecretLength = value;
		}
	}
}
