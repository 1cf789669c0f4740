/*
 * Describes the CcpManagementRequestLeafAttributeCcpClientStart structure, which the request leaf
 * attribute descriptor maps to the CcpClientStart leaf value. It declares no fields of its own.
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
    internal class _CcpManagementRequestLeafAttributeCcpClientStart_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<CcpManagementRequestLeafAttributeCcpClientStart>
    {
        public _CcpManagementRequestLeafAttributeCcpClientStart_Descriptor() : base("CcpManagementRequestLeafAttributeCcpClientStart", "CCP Management Request Leaf Attribute CCP Client Start", "", null) { }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Returns a new, empty, non-null array on each call, so callers can enumerate it
            // without a null check.
            return new IFieldDescriptor[] {};
        }
    }
}
