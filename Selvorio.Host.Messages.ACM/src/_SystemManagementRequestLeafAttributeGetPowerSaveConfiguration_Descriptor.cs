/*
 * Registers SystemManagementRequestLeafAttributeGetPowerSaveConfiguration with the meta-structure
 * framework by internal and spaced display name. GetFields is empty, because the class serializes
 * nothing of its own.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeGetPowerSaveConfiguration_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetPowerSaveConfiguration>
    {
        public _SystemManagementRequestLeafAttributeGetPowerSaveConfiguration_Descriptor()
		:base("SystemManagementRequestLeafAttributeGetPowerSaveConfiguration","System Management Request Leaf Attribute Get Power Save Configuration","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield break;
        }
    }
    
}
