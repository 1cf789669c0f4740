/*
 * Describes CcpManagementRequestLeafAttributeDefault, which is listed first and without a leaf
 * value among the request leaf attribute's sub-structures. It declares no fields of its own.
 */
#warning The following message types are being generated with DoNotGenerateAcceptor. A partial j2534-side implementation for these messages needs to be provided.
using System;
using System.Collections.Generic;
using System.Collections;
using Utilities;
using System.Runtime.CompilerServices;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    internal class _CcpManagementRequestLeafAttributeDefault_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<CcpManagementRequestLeafAttributeDefault>
    {
        public _CcpManagementRequestLeafAttributeDefault_Descriptor() : base("CcpManagementRequestLeafAttributeDefault", "CCP Management Request Leaf Attribute Default", "", null) { }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Returns an empty, non-null array, the same as the CcpClientStart descriptor.
            return new IFieldDescriptor[] {};
        }
    }
}
