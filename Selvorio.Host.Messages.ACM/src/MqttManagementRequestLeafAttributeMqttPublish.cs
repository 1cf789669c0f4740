/*
 * Models the MQTT publish kind of management request leaf attribute and its wire layout: a topic
 * filter length byte, a fixed 128-byte topic buffer, a QOS byte, a retain flag byte, a 16-bit
 * payload length and the payload bytes. Pack, GetSpecificByteLength and UnpackClassifiedFields
 * follow that same order after the base fields, so a change to one must be matched in the other
 * two. Property setters skip unchanged values and raise PropertyChanged otherwise, and the topic
 * buffer is held at exactly 128 entries. The descriptor classes expose the same fields, in the
 * same order, to the metastructure framework.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Utilities;
    
    
    public class MqttManagementRequestLeafAttributeMqttPublish : MqttManagementRequestLeafAttribute, IEquatable<MqttManagementRequestLeafAttributeMqttPublish>, IHasByteLength {
        
        private byte subscribeTopicTopicFilterLength;
        
        /// <summary>
        /// Fixed at 128 entries: it is created at that size, the unpacker writes into it in place,
        /// and the setter's count check guards it.
        /// </summary>
        private IList<byte> topicTopicFilter;
        
        private byte qOS;
        
        private LastWillRetainFlag retainFlag;
        
        /// <summary>
        /// Variable length; its count is the payload length written on the wire, so no separate
        /// length field is stored.
        /// </summary>
        private IList<byte> payload;
        
        /// <summary>
        /// Every field gets its default before the leaf classifier is set; the topic starts as a
        /// 128-entry bounded list and the payload as a new list with no bounds given.
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttPublish() : 
                base() {
            this.subscribeTopicTopicFilterLength = ((byte)(0));
            this.topicTopicFilter = new BoundedList<byte>(typeof(byte), 128, 128);
            this.qOS = ((byte)(0));
            this.retainFlag = LastWillRetainFlag.LastMessageNotKeep;
            this.payload = new BoundedList<byte>();
            base.Leaf = MqttManagementLeaf.MqttPublish;
        }
        
        /// <summary>
        /// SetEntries fills the existing 128-entry topic buffer rather than replacing it, and
        /// AddRange appends to the payload list created by this(). The params overload below does
        /// the same but lets the payload bytes be written inline.
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttPublish(byte subscribeTopicTopicFilterLength, IEnumerable< byte> topicTopicFilter, byte qOS, LastWillRetainFlag retainFlag, IEnumerable< byte> payload) : 
                this() {
            this.SubscribeTopicTopicFilterLength = subscribeTopicTopicFilterLength;
            Utilities.ListOps.SetEntries(this.TopicTopicFilter, topicTopicFilter);
            this.QOS = qOS;
            this.RetainFlag = retainFlag;
            Utilities.ListOps.AddRange(this.Payload, payload);
        }

        public MqttManagementRequestLeafAttributeMqttPublish(byte subscribeTopicTopicFilterLength, IEnumerable<byte> topicTopicFilter, byte qOS, LastWillRetainFlag retainFlag, params byte[] payload) : 
                this() {
            this.SubscribeTopicTopicFilterLength = subscribeTopicTopicFilterLength;
            Utilities.ListOps.SetEntries(this.TopicTopicFilter, topicTopicFilter);
            this.QOS = qOS;
            this.RetainFlag = retainFlag;
            Utilities.ListOps.AddRange(this.Payload, payload);
        }
        
        public byte SubscribeTopicTopicFilterLength {
            get {
                return this.subscribeTopicTopicFilterLength;
            }
            set {
                // An equal value returns early, so no PropertyChanged event fires for an
                // assignment that changes nothing; the other setters follow the same pattern.
                if ((value == this.SubscribeTopicTopicFilterLength)) {
                    return;
                }
                this.subscribeTopicTopicFilterLength = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SubscribeTopicTopicFilterLength"));
            }
        }
        
        public IList<byte> TopicTopicFilter {
            get {
                return this.topicTopicFilter;
            }
            set {
                // This compares references, so assigning the current list does nothing. Any other
                // list must be non-null and hold exactly 128 bytes, or the setter throws before
                // anything changes.
                if ((value == this.TopicTopicFilter)) {
                    return;
                }
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                if ((value.Count != 128)) {
                    throw new ArgumentException("List count must be fixed size of 128");
                }
                this.topicTopicFilter = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TopicTopicFilter"));
            }
        }
        
        public byte QOS {
            get {
                return this.qOS;
            }
            set {
                if ((value == this.QOS)) {
                    return;
                }
                this.qOS = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QOS"));
            }
        }
        
        public LastWillRetainFlag RetainFlag {
            get {
                return this.retainFlag;
            }
            set {
                if ((value == this.RetainFlag)) {
                    return;
                }
                this.retainFlag = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RetainFlag"));
            }
        }
        
        /// <summary>
        /// Derived from Payload.Count on every read and cast to ushort, so it is a faithful count
        /// only up to 65535 bytes; for example, a 10-byte payload gives 10.
        /// </summary>
        public ushort PayloadLength {
            get {
                return ((ushort)(this.Payload.Count));
            }
        }
        
        public IList<byte> Payload {
            get {
                return this.payload;
            }
            set {
                if ((value == this.Payload)) {
                    return;
                }
                // Unlike the topic buffer, any non-null payload list is accepted whatever its
                // count.
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.payload = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Payload"));
            }
        }
        
        public override Selvorio.Host.Messages.ACM.MqttManagementLeaf Leaf {
            get {
                return base.Leaf;
            }
            // Setting MqttPublish again is a no-op and any other leaf throws, so the classifier
            // fixed by the constructor stays put.
            set {
                if ((value != MqttManagementLeaf.MqttPublish)) {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttPublish");
                }
            }
        }
        
        public virtual bool Equals(MqttManagementRequestLeafAttributeMqttPublish other) {
            if ((other == null)) {
                return false;
            }
            // SequenceEqual compares list contents element by element, so two attributes with
            // separate but identical buffers are equal; base fields are compared first.
            return (base.Equals(other) 
                        && (this.SubscribeTopicTopicFilterLength.Equals(other.SubscribeTopicTopicFilterLength) 
                            && (this.TopicTopicFilter.SequenceEqual(other.TopicTopicFilter) 
                            && (this.QOS.Equals(other.QOS) 
                            && (this.RetainFlag.Equals(other.RetainFlag) 
                            && this.Payload.SequenceEqual(other.Payload))))));
        }
        
        public override bool Equals(MqttManagementRequestLeafAttribute other) {
            // IsAssignableFrom accepts this type and its subclasses, so other leaf kinds return
            // false instead of failing the cast.
            if (((other != null) 
                        && typeof(MqttManagementRequestLeafAttributeMqttPublish).IsAssignableFrom(other.GetType()))) {
                return this.Equals(((MqttManagementRequestLeafAttributeMqttPublish)(other)));
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Base fields are written first, then each field in wire order. The topic buffer is always
        /// written in full whatever SubscribeTopicTopicFilterLength says, and the payload count
        /// goes out as two bytes in the writer's byte order before the payload.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer) {
            base.Pack(writer);
            writer.Write(this.SubscribeTopicTopicFilterLength);
            for (int i = 0; (i < this.TopicTopicFilter.Count); i = (i + 1)) {
                writer.Write(this.TopicTopicFilter[i]);
            }
            writer.Write(this.QOS);
            writer.Write(((byte)(this.RetainFlag)));
            writer.Write(this.PayloadLength);
            for (int i = 0; (i < this.Payload.Count); i = (i + 1)) {
                writer.Write(this.Payload[i]);
            }
        }
        
        /// <summary>
        /// Lists go through ListOps.Clone rather than being assigned directly, and the topic result
        /// still passes the setter, so it must have 128 entries or the clone throws.
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttPublish CloneSpecific() {
            MqttManagementRequestLeafAttributeMqttPublish result = new MqttManagementRequestLeafAttributeMqttPublish();
            result.SubscribeTopicTopicFilterLength = this.SubscribeTopicTopicFilterLength;
            result.TopicTopicFilter = Utilities.ListOps.Clone(this.TopicTopicFilter);
            result.QOS = this.QOS;
            result.RetainFlag = this.RetainFlag;
            result.Payload = Utilities.ListOps.Clone(this.Payload);
            return result;
        }
        
        /// <summary>
        /// The fixed part is 1 length byte + 128 topic bytes + 1 QOS byte + 1 retain flag byte + 2
        /// payload length bytes = 133, plus the payload; a 10-byte payload gives 143.
        /// </summary>
        protected override int GetSpecificByteLength() {
            int val = 0;
            val = (val + 1);
            val = (val + 128);
            val = (val + 1);
            val = (val + 1);
            val = (val + 2);
            val = (val + this.Payload.Count);
            return val;
        }
        
        int Utilities.IHasByteLength.IGetByteLength() {
            return this.GetByteLength();
        }
        
        /// <summary>
        /// Fields print in wire order, including the derived payload length, with both buffers in
        /// hex.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent) {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Subscribe topic/topicfilter length", this.SubscribeTopicTopicFilterLength, builder, indent, default(FieldDisplayMode));
            PrintableBase.PrintField("Topic/topicfilter", this.TopicTopicFilter, builder, indent, FieldDisplayMode.Hex);
            PrintableBase.PrintField("QOS", this.QOS, builder, indent, default(FieldDisplayMode));
            PrintableBase.PrintField("Retain flag", this.RetainFlag, builder, indent, default(FieldDisplayMode));
            PrintableBase.PrintField("Payload length(N)", this.PayloadLength, builder, indent, default(FieldDisplayMode));
            PrintableBase.PrintField("Payload", this.Payload, builder, indent, FieldDisplayMode.Hex);
        }
        
        /// <summary>
        /// Each field is read in its own try block, so a failure is reported to the unpacker under
        /// that field's name.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try {
                this.SubscribeTopicTopicFilterLength = reader.ReadByte();
            }
            catch (Exception ex) {
                unpacker.HandleException(ex, "SubscribeTopicTopicFilterLength", reader.BaseStream);
            }
            try {
                // The buffer is filled in place, one byte per existing entry, so exactly 128 bytes
                // are consumed and the list object is kept.
                for (int i = 0; (i < this.TopicTopicFilter.Count); i = (i + 1)) {
                    this.TopicTopicFilter[i] = reader.ReadByte();
                }
            }
            catch (Exception ex) {
                unpacker.HandleException(ex, "TopicTopicFilter", reader.BaseStream);
            }
            try {
                this.QOS = reader.ReadByte();
            }
            catch (Exception ex) {
                unpacker.HandleException(ex, "QOS", reader.BaseStream);
            }
            try {
                this.RetainFlag = ((LastWillRetainFlag)(reader.ReadByte()));
            }
            catch (Exception ex) {
                unpacker.HandleException(ex, "RetainFlag", reader.BaseStream);
            }
            // Held in a local, not stored, because the payload's count becomes the length; if the
            // read throws and HandleException returns, this stays 0 and the payload below is left
            // empty.
            ushort payloadLength = 0;
            try {
                payloadLength = reader.ReadUInt16();
            }
            catch (Exception ex) {
                unpacker.HandleException(ex, "PayloadLength", reader.BaseStream);
            }
            try {
                // Clearing first drops any earlier contents, so unpacking into a reused object
                // yields exactly payloadLength bytes, for example 10 bytes for a length of 10.
                this.Payload.Clear();
                while ((this.Payload.Count < payloadLength)) {
                    byte item = reader.ReadByte();
                    this.Payload.Add(item);
                }
            }
            catch (Exception ex) {
                unpacker.HandleException(ex, "Payload", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        public override object Clone() {
            return this.CloneSpecific();
        }
    }
    
    internal class _MqttManagementRequestLeafAttributeMqttPublish_Descriptor : StructureDescriptor<MqttManagementRequestLeafAttributeMqttPublish> {
        
        public _MqttManagementRequestLeafAttributeMqttPublish_Descriptor() : 
                base("MqttManagementRequestLeafAttributeMqttPublish", "MQTT Management Request Leaf Attfribute MQTT Publish", "", null) {
        }
        
        /// <summary>
        /// The order of the descriptors matches the wire layout written by Pack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                    new MqttManagementRequestLeafAttributeMqttPublish_SubscribeTopicTopicFilterLengthFieldDescriptor(),
                    new MqttManagementRequestLeafAttributeMqttPublish_TopicTopicFilterFieldDescriptor(),
                    new MqttManagementRequestLeafAttributeMqttPublish_QOSFieldDescriptor(),
                    new MqttManagementRequestLeafAttributeMqttPublish_RetainFlagFieldDescriptor(),
                    new MqttManagementRequestLeafAttributeMqttPublish_PayloadLengthFieldDescriptor(),
                    new MqttManagementRequestLeafAttributeMqttPublish_PayloadFieldDescriptor()};
        }
    }
    
    /// <summary>
    /// Gets and sets the length byte directly on the parent, with no check against the 128-byte
    /// topic buffer.
    /// </summary>
    internal class MqttManagementRequestLeafAttributeMqttPublish_SubscribeTopicTopicFilterLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttPublish> {
        
        public MqttManagementRequestLeafAttributeMqttPublish_SubscribeTopicTopicFilterLengthFieldDescriptor() : 
                base("SubscribeTopicTopicFilterLength", "Subscribe topic/topicfilter length", "") {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttPublish parent) {
            return parent.SubscribeTopicTopicFilterLength;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttPublish parent, byte value) {
            parent.SubscribeTopicTopicFilterLength = value;
        }
    }
}
