/*
 * Describes the DisableAMPDU subclass to the metadata framework by name and display text. Its
 * field list is empty because this subclass writes no bytes after the Leaf byte.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
  internal class _WifiManagementRequestLeafAttributeDisableAMPDU_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeDisableAMPDU>
  {
    public _WifiManagementRequestLeafAttributeDisableAMPDU_Descriptor() 
      : base("WifiManagementRequestLeafAttributeDisableAMPDU", "Wifi Management Request Leaf Attribute Wifi disable AMPDU", "", null)
    {
    }

    public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {}; }
  }
}
