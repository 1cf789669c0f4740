/*
 * Registers SystemManagementRequestLeafAttributeGetLogLevel with the meta-structure framework
 * under internal and display names. The field list is empty, in step with the class having no
 * serialized fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeGetLogLevel_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetLogLevel>
    {
        public _SystemManagementRequestLeafAttributeGetLogLevel_Descriptor()
		:base("SystemManagementRequestLeafAttributeGetLogLevel","System Management Request Leaf Attribute Get Log Level","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield break;
        }
    }
    
}
