/*
 * Registers SystemManagementRequestLeafAttributeGetFlowControl with the meta-structure framework
 * by internal and display name. GetFields yields nothing, because the class serializes no fields
 * of its own.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeGetFlowControl_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetFlowControl>
    {
        public _SystemManagementRequestLeafAttributeGetFlowControl_Descriptor()
		:base("SystemManagementRequestLeafAttributeGetFlowControl","System Management Request Leaf Attribute Get Flow Control","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield break;
        }
    }
    
}
