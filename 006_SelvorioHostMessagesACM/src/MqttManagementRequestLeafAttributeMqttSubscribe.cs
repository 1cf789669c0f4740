using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework.PackableBase;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Exposes the subscribe topic buffer to generic tools. It is shown in hexadecimal and declared
    /// as a list of exactly 128 bytes.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttSubscribe_TopicTopicFilterFieldDescriptor
        : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttSubscribe>
    {
        public MqttManagementRequestLeafAttributeMqttSubscribe_TopicTopicFilterFieldDescriptor()
            : base("TopicTopicFilter", "Topic/topicfilter", "")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hexadecimal; }
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum are both 128, so editors can change the bytes but never the
            // count.
            return new ListFieldInfo<byte>(128, 128, null);
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent)
        {
            return parent.TopicTopicFilter;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent, IList<byte> value)
        {
            parent.TopicTopicFilter = value;
        }
    }
    /// <summary>
    /// Passes the QOS byte straight through. No range check is made here, so any value from 0 to
    /// 255 is accepted.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttSubscribe_QOSFieldDescriptor
        : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttSubscribe>
    {
        public MqttManagementRequestLeafAttributeMqttSubscribe_QOSFieldDescriptor()
            : base("QOS", "QOS", "")
        {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent)
        {
            return parent.QOS;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent, byte value)
        {
            parent.QOS = value;
        }
    }
}
