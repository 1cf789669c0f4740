/*
 * Describes the CcpManagementRequestLeafAttributeSendPublishPacket structure for the metastructure
 * framework. One structure descriptor lists the field descriptors, and each field descriptor reads
 * or writes one property of a packet instance it is given. SequenceId, AliveSecond and Topic can
 * be read and written, and MessageLen can only be read. Framework code reaches the fields only
 * through the descriptors returned by GetFields.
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
    internal class _CcpManagementRequestLeafAttributeSendPublishPacket_Descriptor : Selvorio.MetaStructure.Framework.StructureDescriptor<CcpManagementRequestLeafAttributeSendPublishPacket>
    {
        public _CcpManagementRequestLeafAttributeSendPublishPacket_Descriptor() : base("CcpManagementRequestLeafAttributeSendPublishPacket", "CCP Management Request Leaf Attribute Send PUBLISH Packet", "", null) { }

        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Returns five descriptors in a fixed order: SequenceId, AliveSecond, Topic,
            // MessageLen, Message. It creates new instances on every call rather than sharing one
            // set.
            return new IFieldDescriptor[] { new CcpManagementRequestLeafAttributeSendPublishPacket_SequenceIdFieldDescriptor(), new CcpManagementRequestLeafAttributeSendPublishPacket_AliveSecondFieldDescriptor(), new CcpManagementRequestLeafAttributeSendPublishPacket_TopicFieldDescriptor(), new CcpManagementRequestLeafAttributeSendPublishPacket_MessageLenFieldDescriptor(), new CcpManagementRequestLeafAttributeSendPublishPacket_MessageFieldDescriptor(), };
        }
    }
    internal class CcpManagementRequestLeafAttributeSendPublishPacket_SequenceIdFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.UInt32,CcpManagementRequestLeafAttributeSendPublishPacket>
    {
        public CcpManagementRequestLeafAttributeSendPublishPacket_SequenceIdFieldDescriptor() : base("SequenceId", "Sequence Id", "") { }
        public override System.UInt32 GetValue(CcpManagementRequestLeafAttributeSendPublishPacket parent) {
            return parent.SequenceId;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendPublishPacket parent, System.UInt32 value) {
            // Assigns the value as given, so the full UInt32 range is accepted.
            parent.SequenceId = value;
        }
    }
    internal class CcpManagementRequestLeafAttributeSendPublishPacket_AliveSecondFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.UInt32,CcpManagementRequestLeafAttributeSendPublishPacket>
    {
        public CcpManagementRequestLeafAttributeSendPublishPacket_AliveSecondFieldDescriptor() : base("AliveSecond", "alive Second", "") { }
        public override System.UInt32 GetValue(CcpManagementRequestLeafAttributeSendPublishPacket parent) {
            return parent.AliveSecond;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendPublishPacket parent, System.UInt32 value) {
            parent.AliveSecond = value;
        }
    }
    internal class CcpManagementRequestLeafAttributeSendPublishPacket_TopicFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<IList<System.Byte>,CcpManagementRequestLeafAttributeSendPublishPacket>
    {
        /// <summary>
        /// The rule that the first byte must be '/' exists only in this descriptor's third string.
        /// SetValue below stores any list without looking at its bytes.
        /// </summary>
        public CcpManagementRequestLeafAttributeSendPublishPacket_TopicFieldDescriptor() : base("Topic", "topic", "first byte must be '/'") { }
        /// <summary>
        /// Passes 65 as both of the first two ListFieldInfo arguments and null for the length
        /// descriptor. The Message list in the RRPC indication instead names its MessageLen
        /// descriptor, so Topic has no count field linked to it.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<System.Byte>(65, 65, null, null); }
        public override IList<System.Byte> GetValue(CcpManagementRequestLeafAttributeSendPublishPacket parent) {
            return parent.Topic;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendPublishPacket parent, IList<System.Byte> value) {
            // Stores the caller's list reference directly, with no check on length or first byte.
            parent.Topic = value;
        }
    }
    internal class CcpManagementRequestLeafAttributeSendPublishPacket_MessageLenFieldDescriptor : Selvorio.MetaStructure.Framework.FieldDescriptor<System.UInt32,CcpManagementRequestLeafAttributeSendPublishPacket>
    {
        public CcpManagementRequestLeafAttributeSendPublishPacket_MessageLenFieldDescriptor() : base("MessageLen", "Message Len", "") { }
        /// <summary>
        /// MessageLen is read-only here, the same as in the RRPC indication. CanSetValue is false
        /// and there is no SetValue override, so this descriptor can only return the packet's
        /// MessageLen.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override System.UInt32 GetValue(CcpManagementRequestLeafAttributeSendPublishPacket parent) {
            return parent.MessageLen;
        }
    }
}
