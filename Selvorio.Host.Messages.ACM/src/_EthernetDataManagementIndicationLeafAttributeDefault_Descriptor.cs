/*
 * Registers the indication Default attribute with the metadata framework under its type name and a
 * readable title. It lists no fields because that subclass adds nothing beyond the inherited Leaf.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

#region EthernetDataManagementIndicationLeafAttributeDefaultDescriptor Class

namespace Selvorio.Host.Messages.ACM {
  internal class _EthernetDataManagementIndicationLeafAttributeDefault_Descriptor : StructureDescriptor<EthernetDataManagementIndicationLeafAttributeDefault> {
    
    public _EthernetDataManagementIndicationLeafAttributeDefault_Descriptor() : base("EthernetDataManagementIndicationLeafAttributeDefault", "Ethernet Data Management Indication Leaf Attribute Default", "", null) {
    }
    
    public override IEnumerable<IFieldDescriptor> GetFields() {
      return new IFieldDescriptor[0];
    }
  }
}
#endregion
