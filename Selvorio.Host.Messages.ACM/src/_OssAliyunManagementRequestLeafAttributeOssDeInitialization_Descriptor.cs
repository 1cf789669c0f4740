/*
 * Describes the de-initialization attribute to the framework with a display name and an empty
 * field list. This matches that attribute packing nothing beyond its base fields and reporting a
 * specific byte length of 0. Each GetFields call returns a new empty array.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure Descriptor for OssAliyunManagementRequestLeafAttributeOssDeInitialization.
	/// </summary>
	internal class _OssAliyunManagementRequestLeafAttributeOssDeInitialization_Descriptor : StructureDescriptor<OssAliyunManagementRequestLeafAttributeOssDeInitialization>
	{
		/// <summary>
		/// Create a new _OssAliyunManagementRequestLeafAttributeOssDeInitialization_Descriptor
		/// </summary>
		public _OssAliyunManagementRequestLeafAttributeOssDeInitialization_Descriptor()
			: base("OssAliyunManagementRequestLeafAttributeOssDeInitialization", "OSS Aliyun Management Request Leaf Attribute OSS De-initialization", "", null)
		{ }
		
		/// <inheritdoc />
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
            {
            };
		}
	}
}
