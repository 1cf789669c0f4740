/*
 * Describes three fields of the CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication
 * structure, so framework code can read or write them through FieldDescriptor overrides instead of
 * using the properties directly. SequenceId and Message can be read and written, and MessageLen
 * can only be read. The Message descriptor links its byte list to a new MessageLen descriptor, so
 * the list is described together with its count field.
 */
#warning The following message types are being generated with DoNotGenerateAcceptor. A partial j2534-side implementation for these messages needs to be provided.
using System;
using Utilities;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    internal class CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_SequenceIdFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.UInt32,CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication>
    {
        public CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_SequenceIdFieldDescriptor() : base("SequenceId", "Sequence Id", "") { }
        public override System.UInt32 GetValue(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication parent) {
            return parent.SequenceId;
        }
        public override void SetValue(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication parent, System.UInt32 value) {
            parent.SequenceId = value;
        }
    }
    internal class CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_MessageLenFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.UInt32,CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication>
    {
        public CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_MessageLenFieldDescriptor() : base("MessageLen", "Message Len", "") { }
        /// <summary>
        /// CanSetValue is false and there is no SetValue override, so this descriptor can only read
        /// MessageLen and offers no way to write it.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override System.UInt32 GetValue(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication parent) {
            return parent.MessageLen;
        }
    }
    internal class CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_MessageFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<IList<System.Byte>,CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication>
    {
        public CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_MessageFieldDescriptor() : base("Message", "Message", "") { }
        /// <summary>
        /// The byte list is shown in the Description display mode, not the framework's default
        /// mode.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Description; } }
        /// <summary>
        /// Each call builds a new ListFieldInfo whose third argument is a new MessageLen descriptor
        /// and whose other arguments are null, which ties this list to its length field. The
        /// publish packet's Topic list differs: it passes 65 twice and has no length descriptor.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<System.Byte>(null, null, new CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_MessageLenFieldDescriptor(), null); }
        public override IList<System.Byte> GetValue(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication parent) {
            return parent.Message;
        }
        public override void SetValue(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication parent, IList<System.Byte> value) {
            // Stores the given list reference as it is, and nothing here checks its count against
            // MessageLen.
            parent.Message = value;
        }
    }
}
