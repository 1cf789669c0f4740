/*
 * Supplies the MetaStructure framework with descriptions of the leaf attribute family. These are a
 * classified descriptor for the base type, whose Leaf field selects the subtype, plus a structure
 * descriptor per subtype listing its fields, per-field accessors and the MqttManagementLeaf enum
 * entries. Field accessors read and write through the model's public properties, so the setters'
 * rules still hold: the topic must keep exactly 128 entries, and Leaf stays pinned on the receive
 * and disconnect subtypes.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    #region MqttManagementIndicationLeafAttribute

    #region Descriptor

    /// <summary>
    /// Classified descriptor for the abstract base: Leaf is the classifier, and GetSubStructures
    /// maps classifier values to concrete types.
    /// </summary>
    internal class _MqttManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<MqttManagementIndicationLeafAttribute, MqttManagementLeaf>, ICanGetSubStructurees
    {
        #region Constructors

        /// <summary>
        /// The classifier field is given to the base here and is also listed as the only common
        /// field by GetCommonFields.
        /// </summary>
        public _MqttManagementIndicationLeafAttribute_Descriptor()
            : base("MqttManagementIndicationLeafAttribute", "MQTT management indication leaf attribute", "", null, new MqttManagementIndicationLeafAttribute_LeafFieldDescriptor()) { }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                new MqttManagementIndicationLeafAttribute_LeafFieldDescriptor(),
            };
        }

        /// <summary>
        /// The fallback type is listed without a leaf value, matching StaticUnpack's use of it for
        /// every value without a dedicated type. Receive and disconnect indications each map to
        /// their own type, and these pairs must stay in step with StaticUnpack.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<MqttManagementLeaf>> GetSubStructures()
        {
            return new [] {
                new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementIndicationLeafAttributeDefault)),
                new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementIndicationLeafAttributeMqttreceivemessageindication), Selvorio.Host.Messages.ACM.MqttManagementLeaf.Mqttreceivemessageindication),
                new SubStructureDescriptor<MqttManagementLeaf>(typeof(MqttManagementIndicationLeafAttributeMqttdisconnectindication), Selvorio.Host.Messages.ACM.MqttManagementLeaf.Mqttdisconnectindication),
            };
        }

        #region ICanGetSubStructurees Implementation

        /// <summary>
        /// Non-generic form of the same list.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }

        #endregion

        #endregion
    }

    #endregion


    #region Field Descriptors

    /// <summary>
    /// Accessor for the classifier field shared by all subtypes.
    /// </summary>
    internal class MqttManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<MqttManagementLeaf, MqttManagementIndicationLeafAttribute>
    {
        public MqttManagementIndicationLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "") { }

        public override MqttManagementLeaf GetValue(MqttManagementIndicationLeafAttribute parent)
        {
            return parent.Leaf;
        }

        /// <summary>
        /// Goes through the virtual Leaf setter, so on the receive or disconnect subtypes any value
        /// other than their own throws MetaStructureFrameworkOperationException.
        /// </summary>
        public override void SetValue(MqttManagementIndicationLeafAttribute parent, MqttManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }

    #endregion


    #endregion


    #region MqttManagementIndicationLeafAttributeDefault

    #region Descriptor

    /// <summary>
    /// The fallback carries no fields beyond the inherited leaf, so its field list is empty.
    /// </summary>
    internal class _MqttManagementIndicationLeafAttributeDefault_Descriptor : StructureDescriptor<MqttManagementIndicationLeafAttributeDefault>
    {
        #region Constructors

        public _MqttManagementIndicationLeafAttributeDefault_Descriptor()
            : base("MqttManagementIndicationLeafAttributeDefault", "MQTT management indication leaf attribute Default", "", null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            };
        }

        #endregion
    }

    #endregion


    #region Field Descriptors

    #endregion


    #endregion


    #region MqttManagementIndicationLeafAttributeMqttdisconnectindication

    #region Descriptor

    /// <summary>
    /// The disconnect subtype has no fields after the leaf, so its field list is empty.
    /// </summary>
    internal class _MqttManagementIndicationLeafAttributeMqttdisconnectindication_Descriptor : StructureDescriptor<MqttManagementIndicationLeafAttributeMqttdisconnectindication>
    {
        #region Constructors

        public _MqttManagementIndicationLeafAttributeMqttdisconnectindication_Descriptor()
            : base("MqttManagementIndicationLeafAttributeMqttdisconnectindication", "MQTT management indication leaf attribute MqttDisconnectIndication", "", null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            };
        }

        #endregion
    }

    #endregion


    #region Field Descriptors

    #endregion


    #endregion


    #region MqttManagementIndicationLeafAttributeMqttreceivemessageindication

    #region Descriptor

    internal class _MqttManagementIndicationLeafAttributeMqttreceivemessageindication_Descriptor : StructureDescriptor<MqttManagementIndicationLeafAttributeMqttreceivemessageindication>
    {
        #region Constructors

        public _MqttManagementIndicationLeafAttributeMqttreceivemessageindication_Descriptor()
            : base("MqttManagementIndicationLeafAttributeMqttreceivemessageindication", "MQTT management indication leaf attribute MqttReceiveMessageIndication", "", null) { }

        /// <summary>
        /// Fields are listed in the order Pack writes them, with PayloadLength included even though
        /// it is derived.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new MqttManagementIndicationLeafAttributeMqttreceivemessageindication_TopicLengthFieldDescriptor(),
                new MqttManagementIndicationLeafAttributeMqttreceivemessageindication_TopicFieldDescriptor(),
                new MqttManagementIndicationLeafAttributeMqttreceivemessageindication_QOSFieldDescriptor(),
                new MqttManagementIndicationLeafAttributeMqttreceivemessageindication_PayloadLengthFieldDescriptor(),
                new MqttManagementIndicationLeafAttributeMqttreceivemessageindication_PayloadFieldDescriptor(),
            };
        }

        #endregion
    }

    #endregion


    #region Field Descriptors

    /// <summary>
    /// Plain byte accessor; setting it does not change the topic bytes.
    /// </summary>
    internal class MqttManagementIndicationLeafAttributeMqttreceivemessageindication_TopicLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementIndicationLeafAttributeMqttreceivemessageindication>
    {
        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication_TopicLengthFieldDescriptor()
            : base("TopicLength", "Topic length", "") { }

        public override byte GetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent)
        {
            return parent.TopicLength;
        }

        public override void SetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent, byte value)
        {
            parent.TopicLength = value;
        }
    }

    internal class MqttManagementIndicationLeafAttributeMqttreceivemessageindication_TopicFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementIndicationLeafAttributeMqttreceivemessageindication>
    {
        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication_TopicFieldDescriptor()
            : base("Topic", "Topic", "") { }

        /// <summary>
        /// Topic bytes are shown in hex, as WriteDescription also prints them.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        /// <summary>
        /// Passes 128 twice, the same pair the model's topic list is created with; the other two
        /// slots are null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(128, 128, null, null);
        }

        public override IList<byte> GetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent)
        {
            return parent.Topic;
        }

        public override void SetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent, IList<byte> value)
        {
            // The Topic setter rejects null and any list whose count is not 128.
            parent.Topic = value;
        }
    }

    /// <summary>
    /// QOS is stored as a raw byte; nothing here checks its range.
    /// </summary>
    internal class MqttManagementIndicationLeafAttributeMqttreceivemessageindication_QOSFieldDescriptor : FieldDescriptor<byte, MqttManagementIndicationLeafAttributeMqttreceivemessageindication>
    {
        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication_QOSFieldDescriptor()
            : base("QOS", "QOS", "") { }

        public override byte GetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent)
        {
            return parent.QOS;
        }

        public override void SetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent, byte value)
        {
            parent.QOS = value;
        }
    }

    /// <summary>
    /// PayloadLength is derived from Payload.Count, so this descriptor reports it as not settable
    /// and defines only GetValue.
    /// </summary>
    internal class MqttManagementIndicationLeafAttributeMqttreceivemessageindication_PayloadLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementIndicationLeafAttributeMqttreceivemessageindication>
    {
        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication_PayloadLengthFieldDescriptor()
            : base("PayloadLength", "Payload length(N)", "") { }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the payload count truncated to its low eight bits.
        /// </summary>
        public override byte GetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent)
        {
            return parent.PayloadLength;
        }

    }

    internal class MqttManagementIndicationLeafAttributeMqttreceivemessageindication_PayloadFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementIndicationLeafAttributeMqttreceivemessageindication>
    {
        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication_PayloadFieldDescriptor()
            : base("Payload", "Payload", "") { }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        /// <summary>
        /// Unlike Topic, no fixed size is given; the PayloadLength descriptor is passed instead,
        /// tying the list to its count field.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, new MqttManagementIndicationLeafAttributeMqttreceivemessageindication_PayloadLengthFieldDescriptor(), null);
        }

        public override IList<byte> GetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent)
        {
            return parent.Payload;
        }

        public override void SetValue(MqttManagementIndicationLeafAttributeMqttreceivemessageindication parent, IList<byte> value)
        {
            // Any non-null list is accepted, and PayloadLength follows its count.
            parent.Payload = value;
        }
    }

    #endregion


    #endregion


    #region MqttManagementLeaf

    /// <summary>
    /// Entries of the classifier enum, whose values StaticUnpack dispatches on.
    /// </summary>
    internal class _MqttManagementLeaf_Descriptor : EnumDescriptor<MqttManagementLeaf, byte>, IGetEntries
    {
        #region Constructors

        public _MqttManagementLeaf_Descriptor()
            : base("MqttManagementLeaf", "Mqtt Management Leaf", "", false) { }

        /// <summary>
        /// Values 0 to 7, each used once. The array is not in value order, because
        /// MqttSetTLSCertification (7) comes before the two indications (5 and 6), so code reading
        /// it should match entries by value rather than by position.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[] {
            new EnumEntryDescriptor<byte>("MqttConnect", "MQTT Connect", "", 0, 0),
            new EnumEntryDescriptor<byte>("MqttDisconnect", "MQTT Disconnect", "", 1, 0),
            new EnumEntryDescriptor<byte>("MqttSubscribe", "MQTT Subscribe", "", 2, 0),
            new EnumEntryDescriptor<byte>("MqttUnsubscribe", "MQTT Unsubscribe", "", 3, 0),
            new EnumEntryDescriptor<byte>("MqttPublish", "MQTT Publish", "", 4, 0),
            new EnumEntryDescriptor<byte>("MqttSetTLSCertification", "MQTT Set TLS Certification", "", 7, 0),
            new EnumEntryDescriptor<byte>("Mqttreceivemessageindication", "MqttReceiveMessageIndication", "", 5, 0),
            new EnumEntryDescriptor<byte>("Mqttdisconnectindication", "MqttDisconnectIndication", "", 6, 0),
        };
        }

        #region IGetEntries Implementation

        /// <summary>
        /// Explicit interface entry returning the same entries in non-generic form.
        /// </summary>
        IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
        {
            return GetEntries();
        }

        #endregion

        #endregion
    }

    #endregion


}
