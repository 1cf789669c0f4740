/*
 * Describes the initialization attribute to the framework and lists its six field descriptors.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure Descriptor for OssAliyunManagementRequestLeafAttributeOssInitialization.
	/// </summary>
	internal class _OssAliyunManagementRequestLeafAttributeOssInitialization_Descriptor : StructureDescriptor<OssAliyunManagementRequestLeafAttributeOssInitialization>
	{
		/// <summary>
		/// Create a new _OssAliyunManagementRequestLeafAttributeOssInitialization_Descriptor
		/// </summary>
		public _OssAliyunManagementRequestLeafAttributeOssInitialization_Descriptor()
			: base("OssAliyunManagementRequestLeafAttributeOssInitialization", "OSS Aliyun Management Request Leaf Attribute OSS initialization", "", null)
		{ }
		
		/// <inheritdoc />
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Keeps the order of Pack and UnpackClassifiedFields: a length byte, then its 64-byte
			// list, for the endpoint, the key id and the key secret in turn. A new field must be
			// added here in its wire position as well as in those methods. Each call builds fresh
			// descriptor instances.
			return new IFieldDescriptor[]
            {
             new OssAliyunManagementRequestLeafAttributeOssInitialization_OssEndpointLengthFieldDescriptor(),
             new OssAliyunManagementRequestLeafAttributeOssInitialization_OssEndpointFieldDescriptor(),
             new OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdLengthFieldDescriptor(),
             new OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeyIdFieldDescriptor(),
             new OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeySecretLengthFieldDescriptor(),
             new OssAliyunManagementRequestLeafAttributeOssInitialization_AccessKeySecretFieldDescriptor(),
            };
		}
	}
}
