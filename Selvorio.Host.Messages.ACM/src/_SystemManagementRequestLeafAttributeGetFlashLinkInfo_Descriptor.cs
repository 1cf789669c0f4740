/*
 * Registers SystemManagementRequestLeafAttributeGetFlashLinkInfo with the meta-structure framework
 * under an internal name and a spaced display name. GetFields yields an empty sequence, consistent
 * with the class having no fields and zero specific bytes.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeGetFlashLinkInfo_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetFlashLinkInfo>
    {
        public _SystemManagementRequestLeafAttributeGetFlashLinkInfo_Descriptor()
		:base("SystemManagementRequestLeafAttributeGetFlashLinkInfo","System Management Request Leaf Attribute Get Flash Link Info","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield break;
        }
    }
    
}
