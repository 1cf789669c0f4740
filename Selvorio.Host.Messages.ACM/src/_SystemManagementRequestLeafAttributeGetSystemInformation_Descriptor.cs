/*
 * Registers SystemManagementRequestLeafAttributeGetSystemInformation with the meta-structure
 * framework by internal and display name. GetFields yields an empty sequence, consistent with the
 * class having zero serialized fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeGetSystemInformation_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetSystemInformation>
    {
        public _SystemManagementRequestLeafAttributeGetSystemInformation_Descriptor()
		:base("SystemManagementRequestLeafAttributeGetSystemInformation","System Management Request Leaf Attribute Get System Information","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield break;
        }
    }
    
}
