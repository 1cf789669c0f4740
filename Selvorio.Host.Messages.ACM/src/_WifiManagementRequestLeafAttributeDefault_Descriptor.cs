/*
 * Describes the Default subclass to the metadata framework by name and display text. Its field
 * list is empty because the subclass adds nothing after Leaf.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
  internal class _WifiManagementRequestLeafAttributeDefault_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeDefault>
  {
    public _WifiManagementRequestLeafAttributeDefault_Descriptor() 
      : base("WifiManagementRequestLeafAttributeDefault", "Wifi Management Request Leaf Attribute Default", "", null)
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {}; }
  }
}
