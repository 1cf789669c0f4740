/*
 * Gives the framework get and set access to the one-byte OssEndpoint length, the first field
 * packed for the initialization attribute and followed by its 64-byte list.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for OssEndpointLength.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeOssInitialization_OssEndpointLengthFieldDescriptor : FieldDescriptor<byte, OssAliyunManagementRequestLeafAttributeOssInitialization>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeOssInitialization_OssEndpointLengthFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeOssInitialization_OssEndpointLengthFieldDescriptor()
			:base("OssEndpointLength", "Oss endpoint length", "")
		{ }

		/// <inheritdoc />
		public override byte GetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent)
		{
			return parent.OssEndpointLength;
		}
		
		/// <inheritdoc />
		public override void SetValue(OssAliyunManagementRequestLeafAttributeOssInitialization parent, byte value)
		{
			// Uses the parent setter, which accepts any byte and raises PropertyChanged only when
			// the value differs.
			parent.OssEndpointLength = value;
		}
	}
}
