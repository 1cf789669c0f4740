/*
 * Describes the single Interface field of the get-interface response to the metadata framework.
 * Reads and writes go through the message's Interface property.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

#endregion // Using Directives

namespace Selvorio.Host.Messages.ACM
{
    internal class _WifiManagementResponseLeafAttributeGetInterface_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeGetInterface>
    {
        public _WifiManagementResponseLeafAttributeGetInterface_Descriptor()
            :base("WifiManagementResponseLeafAttributeGetInterface", "Wifi Management Response Leaf Attribute Get Interface", "", null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The only field is Interface, which is one byte on the wire.
            return new IFieldDescriptor[]{new WifiManagementResponseLeafAttributeGetInterface_InterfaceFieldDescriptor()}; 
        }
    }
    internal class WifiManagementResponseLeafAttributeGetInterface_InterfaceFieldDescriptor : FieldDescriptor<AcmWifiInterface, WifiManagementResponseLeafAttributeGetInterface>
    {
        public WifiManagementResponseLeafAttributeGetInterface_InterfaceFieldDescriptor()
            :base("Interface", "Interface", "")
        {

        }
        /// <summary>
        /// Returns the enum value held by the message, which defaults to Station.
        /// </summary>
        public override AcmWifiInterface GetValue(WifiManagementResponseLeafAttributeGetInterface parent)
        {
            return parent.Interface;
        }
        public override void SetValue(WifiManagementResponseLeafAttributeGetInterface parent, AcmWifiInterface value)
        {
            parent.Interface = value;
        }
    }
}
