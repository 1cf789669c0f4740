/*
 * Describes SystemManagementRequestLeafAttributeSetUartBaudRate to the MetaStructure framework
 * through a structure descriptor whose GetFields lists one field descriptor, for UartBaudRate.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// Describes the structure to
    /// <see cref="Selvorio.Host.Messages.ACM.SystemManagementRequestLeafAttributeSetUartBaudRate"/>.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeSetUartBaudRate_Descriptor
        : StructureDescriptor<SystemManagementRequestLeafAttributeSetUartBaudRate>
    {
        public _SystemManagementRequestLeafAttributeSetUartBaudRate_Descriptor()
            : base("SystemManagementRequestLeafAttributeSetUartBaudRate", "System Management Request Leaf Attribute Set Uart Baud Rate",
                   "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // UartBaudRate is a UInt32 written and read as 4 bytes, which matches the 4 returned
            // by GetSpecificByteLength.
            return new IFieldDescriptor[]
                {
                    new SystemManagementRequestLeafAttributeSetUartBaudRate_UartBaudRateFieldDescriptor(),
                };
        }
    }
}
