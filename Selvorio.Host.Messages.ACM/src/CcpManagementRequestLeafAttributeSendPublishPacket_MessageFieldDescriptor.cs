using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// __br__Message
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendPublishPacket_MessageFieldDescriptor  
        : FieldDescriptor<IList<byte>, CcpManagementRequestLeafAttributeSendPublishPacket>
    {
        public CcpManagementRequestLeafAttributeSendPublishPacket_MessageFieldDescriptor()
            : base("Message", "Message", "")
        {
        }
        /// <summary>
        /// Gets descriptor for List Field
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, new CcpManagementRequestLeafAttributeSendPublishPacket_MessageLenFieldDescriptor(), null);
        }
        
        public override IList<byte> GetValue(CcpManagementRequestLeafAttributeSendPublishPacket structure)
        {
            return structure.Message;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendPublishPacket structure, IList<byte> value)
        {
            structure.Message = value;
        }
    }
}
