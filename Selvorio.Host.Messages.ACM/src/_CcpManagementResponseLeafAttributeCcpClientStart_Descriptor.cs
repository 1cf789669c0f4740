/*
 * Describes CcpManagementResponseLeafAttributeCcpClientStart to the MetaStructure framework: a
 * structure descriptor with its type name, a spaced display name and an empty description, plus a
 * single field descriptor for ReturnCode.
 */
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpManagementResponseLeafAttributeCcpClientStart_Descriptor : StructureDescriptor<CcpManagementResponseLeafAttributeCcpClientStart>
    {
      public _CcpManagementResponseLeafAttributeCcpClientStart_Descriptor()
         : base(@"CcpManagementResponseLeafAttributeCcpClientStart",
                @"CCP Management Response Leaf Attribute CCP Client Start",
                @"")
      {
      }

      public override IEnumerable<IFieldDescriptor> GetFields ()
      {
           // ReturnCode is the only field listed, so code that walks these descriptors sees just
           // that one value.
           return new IFieldDescriptor[] { new CcpManagementResponseLeafAttributeCcpClientStart_ReturnCodeFieldDescriptor() };
      }
    }
}


namespace Selvorio.Host.Messages.ACM
{
            internal class CcpManagementResponseLeafAttributeCcpClientStart_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, CcpManagementResponseLeafAttributeCcpClientStart>
            {
               public CcpManagementResponseLeafAttributeCcpClientStart_ReturnCodeFieldDescriptor()
                         : base("ReturnCode","Return Code","")
               {
               }
               /// <summary>
               /// Reads and writes go through the public ReturnCode property rather than a field,
               /// so any logic in its accessors applies.
               /// </summary>
               public override AcmReturnCode GetValue(CcpManagementResponseLeafAttributeCcpClientStart parent)
                   {
                     return parent.ReturnCode;
                   }

               public override void SetValue(CcpManagementResponseLeafAttributeCcpClientStart parent, AcmReturnCode value)
                   {
                     parent.ReturnCode = value;
                   }

            }

}
