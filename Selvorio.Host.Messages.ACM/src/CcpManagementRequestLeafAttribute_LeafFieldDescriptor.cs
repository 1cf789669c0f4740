/*
 * Describes CcpManagementRequestLeafAttribute as a classified structure whose concrete shape
 * depends on its Leaf value of type CcpManagementLeaf. The Leaf field descriptor is passed to the
 * base constructor as the classifier and is also returned as the only common field.
 * GetSubStructures maps four leaf values to their structure types and adds one fallback entry that
 * has no value.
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
    internal class CcpManagementRequestLeafAttribute_LeafFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<CcpManagementLeaf,CcpManagementRequestLeafAttribute>
    {
        public CcpManagementRequestLeafAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "") { }
        public override CcpManagementLeaf GetValue(CcpManagementRequestLeafAttribute parent) {
            return parent.Leaf;
        }
        public override void SetValue(CcpManagementRequestLeafAttribute parent, CcpManagementLeaf value) {
            parent.Leaf = value;
        }
    }
    internal class _CcpManagementRequestLeafAttribute_Descriptor : Selvorio.MetaStructure.Framework.ClassifiedStructureDescriptor<CcpManagementRequestLeafAttribute, CcpManagementLeaf>, ICanGetSubStructurees
    {
        /// <summary>
        /// One Leaf descriptor instance is created here and another is created in GetCommonFields.
        /// Both read and write the same Leaf property.
        /// </summary>
        public _CcpManagementRequestLeafAttribute_Descriptor() : base("CcpManagementRequestLeafAttribute", "CCP Management Request Leaf Attribute", "", null, new CcpManagementRequestLeafAttribute_LeafFieldDescriptor()) { }

        public override IEnumerable<IFieldDescriptor> GetCommonFields() {
            return new [] { new CcpManagementRequestLeafAttribute_LeafFieldDescriptor() };
        }

        public override IEnumerable<SubStructureDescriptor<CcpManagementLeaf>> GetSubStructures() {
            // The first entry passes no leaf value and names
            // CcpManagementRequestLeafAttributeDefault. Each of the other four pairs one
            // CcpManagementLeaf value with its structure type; for example, SendPublishPacket maps
            // to CcpManagementRequestLeafAttributeSendPublishPacket. A new array is built on every
            // call.
            return new [] {
                new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementRequestLeafAttributeDefault)) // default
                , new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementRequestLeafAttributeSendPublishPacket), CcpManagementLeaf.SendPublishPacket)
                , new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementRequestLeafAttributeSendRpcRequestPacket), CcpManagementLeaf.SendRpcRequestPacket)
                , new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementRequestLeafAttributeSendRrpcResponse), CcpManagementLeaf.SendRrpcResponse)
                , new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementRequestLeafAttributeCcpClientStart), CcpManagementLeaf.CcpClientStart)
            };
        }

        /// <summary>
        /// Explicit interface implementation that returns the typed sequence through IEnumerable
        /// covariance, so code holding only an ICanGetSubStructurees gets the same five entries.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures() {
            return GetSubStructures();
        }
    }
}
