/*
 * Describes the abstract HTTP management request structure as a classified structure whose Leaf
 * field selects the concrete subtype. The constructor registers Leaf as the classifier field,
 * GetCommonFields lists it as the shared common field, and GetSubStructures maps leaf values to
 * the types that carry each request.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Descriptor for the structure <see cref="HttpManagementRequestLeafAttribute"/>.
    /// </summary>
    internal class _HttpManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<HttpManagementRequestLeafAttribute, HttpManagementLeaf>, ICanGetSubStructurees
    {
        public _HttpManagementRequestLeafAttribute_Descriptor()
            : base("HttpManagementRequestLeafAttribute", "HTTP Management Request Leaf Attribute", "", null, new HttpManagementRequestLeafAttribute_LeafFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new HttpManagementRequestLeafAttribute_LeafFieldDescriptor(),
            };
        }

        public override IEnumerable<SubStructureDescriptor<HttpManagementLeaf>> GetSubStructures()
        {
            // Mirrors StaticUnpack: HttpGet, HttpPost, HttpSetTlsCertification and
            // HttpSetTlsVerify each map to their own type, and Default, listed with no leaf value,
            // stands for any other leaf, such as HttpReceivePacketIndication, which StaticUnpack
            // also turns into Default.
            return new SubStructureDescriptor<HttpManagementLeaf>[]
            {
                new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementRequestLeafAttributeDefault)),
                new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementRequestLeafAttributeHttpGet), HttpManagementLeaf.HttpGet),
                new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementRequestLeafAttributeHttpPost), HttpManagementLeaf.HttpPost),
                new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementRequestLeafAttributeHttpSetTlsCertification), HttpManagementLeaf.HttpSetTlsCertification),
                new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementRequestLeafAttributeHttpSetTlsVerify), HttpManagementLeaf.HttpSetTlsVerify),
            };
        }

        #region Implementation of ICanGetSubStructurees

        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            // Returns the same list through the non-generic interface.
            return GetSubStructures();
        }

        #endregion
    }

    internal class HttpManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<HttpManagementLeaf, HttpManagementRequestLeafAttribute>
    {
        public HttpManagementRequestLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override HttpManagementLeaf GetValue(HttpManagementRequestLeafAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(HttpManagementRequestLeafAttribute parent, HttpManagementLeaf value)
        {
            // On an HttpGet instance the overridden setter throws
            // MetaStructureFrameworkOperationException for any leaf other than HttpGet and ignores
            // HttpGet; on Default the base setter stores the value and raises a change
            // notification only when it differs.
            parent.Leaf = value;
        }
    }
}
