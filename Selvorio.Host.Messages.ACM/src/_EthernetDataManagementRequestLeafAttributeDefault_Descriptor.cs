/*
 * Registers the request Default attribute with the metadata framework under its type name and a
 * readable title. It reports no fields, since that subclass holds only the inherited Leaf.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

#region EthernetDataManagementRequestLeafAttributeDefaultDescriptor Class

namespace Selvorio.Host.Messages.ACM {
  internal class _EthernetDataManagementRequestLeafAttributeDefault_Descriptor : StructureDescriptor<EthernetDataManagementRequestLeafAttributeDefault> {
    
    public _EthernetDataManagementRequestLeafAttributeDefault_Descriptor() : base("EthernetDataManagementRequestLeafAttributeDefault", "Ethernet Data Management Request Leaf Attribute  Default", "", null) {
    }
    
    public override IEnumerable<IFieldDescriptor> GetFields() {
      return new IFieldDescriptor[0];
    }
  }
}
#endregion
