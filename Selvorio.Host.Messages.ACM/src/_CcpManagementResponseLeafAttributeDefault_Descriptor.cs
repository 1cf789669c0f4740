/*
 * Describes CcpManagementResponseLeafAttributeDefault to the MetaStructure framework with a name,
 * a display name and an empty field list, since that type packs no fields beyond what its base
 * writes.
 */
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpManagementResponseLeafAttributeDefault_Descriptor : StructureDescriptor<CcpManagementResponseLeafAttributeDefault>
    {
      public _CcpManagementResponseLeafAttributeDefault_Descriptor()
         : base(@"CcpManagementResponseLeafAttributeDefault",
                @"CCP Management Response Leaf Attribute Default",
                @"")
      {
      }

      public override IEnumerable<IFieldDescriptor> GetFields ()
      {
           return new IFieldDescriptor[] { 
           };
      }
    }
}
