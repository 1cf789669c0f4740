/*
 * Registers SystemManagementRequestLeafAttributeGetUartBaudRate with the meta-structure framework
 * by internal and spaced display name. GetFields yields no descriptors, because the class has no
 * serialized fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    internal class _SystemManagementRequestLeafAttributeGetUartBaudRate_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetUartBaudRate>
    {
        public _SystemManagementRequestLeafAttributeGetUartBaudRate_Descriptor()
		:base("SystemManagementRequestLeafAttributeGetUartBaudRate","System Management Request Leaf Attribute Get Uart Baud Rate","",null)
        
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			yield break;
        }
    }
    
}
