/*
 * Registers the Default request structure with the metadata framework under its name and label,
 * describing no fields of its own.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Descriptor for the fields in <see cref="HttpManagementRequestLeafAttributeDefault"/>.
    /// </summary>
    internal class _HttpManagementRequestLeafAttributeDefault_Descriptor : StructureDescriptor<HttpManagementRequestLeafAttributeDefault>
    {
        public _HttpManagementRequestLeafAttributeDefault_Descriptor()
            : base("HttpManagementRequestLeafAttributeDefault", "HTTP Management Request Leaf Attribute Default", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty because Default carries nothing past Leaf: it packs only Leaf, reads no extra
            // bytes and reports a specific length of zero.
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
