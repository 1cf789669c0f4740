/*
 * Registers SystemManagementRequestLeafAttributeGetMacAndSIM with the meta-structure framework
 * under internal and display names. GetFields yields no descriptors, because the class has no
 * serialized fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeGetMacAndSIM_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetMacAndSIM>
    {
        public _SystemManagementRequestLeafAttributeGetMacAndSIM_Descriptor()
		:base("SystemManagementRequestLeafAttributeGetMacAndSIM","System Management Request Leaf Attribute Get Mac And SIM","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield break;
        }
    }
    
}
