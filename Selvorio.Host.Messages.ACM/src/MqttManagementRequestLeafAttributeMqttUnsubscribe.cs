/*
 * Models the request attribute for an MQTT unsubscribe: a one-byte length value followed by a
 * fixed block of 128 filter bytes, under a classifier fixed at MqttUnsubscribe. Pack writes the
 * base fields, then the length byte, then every byte of the list in index order, and
 * UnpackClassifiedFields reads the same two fields back in the same order into the existing
 * object. The byte count it reports for its own part is 129, which matches that layout only while
 * the list keeps exactly 128 entries. The descriptor classes expose the two fields by name for
 * generic get, set and display, and both their setters go through the class's properties.
 */
using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// MQTT manage controller's subscribe information
    /// </summary>
    public class MqttManagementRequestLeafAttributeMqttUnsubscribe: MqttManagementRequestLeafAttribute, IEquatable<MqttManagementRequestLeafAttributeMqttUnsubscribe>, IHasByteLength
    {
        /// <summary>
        /// Stored and packed on its own; nothing in this class checks it against the number of
        /// bytes in topicTopicFilter.
        /// </summary>
        private byte subscribeTopicTopicFilterLength;
        /// <summary>
        /// Replaced only through the TopicTopicFilter setter, which rejects null and any count
        /// other than 128.
        /// </summary>
        private IList<byte> topicTopicFilter;
        
        /// <summary>
        /// default constructor
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttUnsubscribe()
        {
            subscribeTopicTopicFilterLength = 0;
            // Writing base.Leaf rather than Leaf skips this class's Leaf override.
            topicTopicFilter = new BoundedList<byte>(typeof(byte), 128, 128);
            base.Leaf = MqttManagementLeaf.MqttUnsubscribe;
        }
        
        /// <summary>
        /// Value constructor
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttUnsubscribe(
               byte subscribeTopicTopicFilterLength,
               IEnumerable<byte> topicTopicFilter)
            : this()
        {
            SubscribeTopicTopicFilterLength = subscribeTopicTopicFilterLength;
            // Hands the caller's bytes to ListOps.SetEntries with the list made by this(), instead
            // of assigning a new list, so the 128-count check in the TopicTopicFilter setter is
            // not applied here.
            ListOps.SetEntries(TopicTopicFilter, topicTopicFilter);
        }
        
        /// <summary>
        /// Subscribe topic/topicfilter length
        /// </summary>
        public byte SubscribeTopicTopicFilterLength
        {
            get { return subscribeTopicTopicFilterLength; }
            set
            {
                // An unchanged value returns early, so no PropertyChanged event is raised.
                if (value == SubscribeTopicTopicFilterLength) return;
                subscribeTopicTopicFilterLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SubscribeTopicTopicFilterLength"));
            }
        }
        
        /// <summary>
        /// Subscribe topic/topicfilter
        /// </summary>
        public IList<byte> TopicTopicFilter
        {
            get { return topicTopicFilter; }
            set
            {
                // This is a reference comparison: assigning the same list instance is a no-op,
                // while a different list with equal contents is still validated and swapped in.
                if (value==TopicTopicFilter) return;
                
                if (value == null) throw new ArgumentNullException();
                // Keeps Pack, UnpackClassifiedFields and the 129 from GetSpecificByteLength
                // consistent, since all three depend on the list holding 128 entries.
                if (value.Count != 128) throw new ArgumentException("List count must be fixed size of 128");
                
                topicTopicFilter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TopicTopicFilter"));
            }
        }

        #region [Overrides]
        public override MqttManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // Any other value throws; assigning MqttUnsubscribe is accepted and changes nothing,
            // so the classifier stays fixed for the object's lifetime.
            set { if (value != MqttManagementLeaf.MqttUnsubscribe) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttUnsubscribe"); }
        }

        #endregion

        #region [IEquatable<T> Methods]

        /// <summary>
        /// Returns whether this instance of MqttManagementRequestLeafAttributeMqttUnsubscribe is equal to another instance of MqttManagementRequestLeafAttributeMqttUnsubscribe.
        /// </summary>
        /// <param name="other">The instance to compare to this instance.</param>
        /// <returns>True if the specified instance is an instance of MqttManagementRequestLeafAttributeMqttUnsubscribe and has all same-named properties set to the corresponding value of this instance.</returns>
        public virtual bool Equals(MqttManagementRequestLeafAttributeMqttUnsubscribe other)
        {
            if (other == null) return false;
            // SequenceEqual compares the two filters byte by byte in order, so two separate lists
            // holding the same 128 bytes count as equal.
            return base.Equals(other) && SubscribeTopicTopicFilterLength.Equals(other.SubscribeTopicTopicFilterLength) && TopicTopicFilter.SequenceEqual(other.TopicTopicFilter);
        }

        /// <summary>
        /// Overrides MqttManagementRequestLeafAttribute.Equals(object) to return whether this instance of subtype MqttManagementRequestLeafAttributeMqttUnsubscribe is equal to another object.
        /// </summary>
        /// <param name="other">The System.Object to compare to this instance.</param>
        /// <returns>True if the other object is an instance of subtype MqttManagementRequestLeafAttributeMqttUnsubscribe and has all equal-named properties set to the corresponding value of this instance.</returns>
        public override bool Equals(MqttManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom also accepts instances of derived types; any other subtype of the
            // base class, and null, give false.
            if (other != null && typeof (MqttManagementRequestLeafAttributeMqttUnsubscribe).IsAssignableFrom( other.GetType()))
            {
                return Equals((MqttManagementRequestLeafAttributeMqttUnsubscribe)other);
            }
            return false;
        }
        #endregion

        #region [IPackableType Methods]
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(SubscribeTopicTopicFilterLength);
            // The loop runs over the list's current Count, which is 128 whenever the list came
            // through the setter.
            for (int i=0; i<TopicTopicFilter.Count; ++i) { writer.Write(TopicTopicFilter[i]); }
        }

        /// <summary>
        /// A variant of Clone() that returns the more specific type MqttManagementRequestLeafAttributeMqttUnsubscribe.
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttUnsubscribe CloneSpecific()
        {
            MqttManagementRequestLeafAttributeMqttUnsubscribe copy = new MqttManagementRequestLeafAttributeMqttUnsubscribe();
            copy.SubscribeTopicTopicFilterLength = this.SubscribeTopicTopicFilterLength;
            // Goes through the setter, so the cloned list must hold 128 entries or this call
            // throws; the clone's Leaf comes from its constructor.
            copy.TopicTopicFilter = ListOps.Clone(this.TopicTopicFilter);
            return copy;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for SubscribeTopicTopicFilterLength plus 128 for TopicTopicFilter; the base
            // class adds its common bytes to this.
            return 129;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        #region [IGetDescription Methods]

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            // The length is shown as an integer and the filter as hexadecimal, matching the
            // DisplayMode of its field descriptor.
            PrintableBase.PrintField("Subscribe topic/topicfilter length", SubscribeTopicTopicFilterLength, builder, indent, FieldDisplayMode.Integer);
            PrintableBase.PrintField("Topic/topicfilter", TopicTopicFilter, builder, indent, FieldDisplayMode.Hexadecimal);
        }
        
        #endregion

        #region [IValidatedUnpackable Methods]

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            // Each field has its own try, so a failed read is handed to the unpacker under that
            // field's name and the next field is still attempted.
            try { SubscribeTopicTopicFilterLength = reader.ReadByte(); }
            catch (Exception ex) { unpacker.HandleException(ex, "SubscribeTopicTopicFilterLength", reader.BaseStream); }
            // Bytes are written into the existing list by index; if the stream ends partway, the
            // bytes read so far stay and the rest keep their earlier values.
            try { for (int i = 0; i < TopicTopicFilter.Count; ++i) { TopicTopicFilter[i] = reader.ReadByte(); } }
            catch (Exception ex) { unpacker.HandleException(ex, "TopicTopicFilter", reader.BaseStream); }
            return unpacker.Result;
        }
        #endregion
        
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    internal class _MqttManagementRequestLeafAttributeMqttUnsubscribe_Descriptor
        : StructureDescriptor<MqttManagementRequestLeafAttributeMqttUnsubscribe>
    {
        public _MqttManagementRequestLeafAttributeMqttUnsubscribe_Descriptor()
            : base("MqttManagementRequestLeafAttributeMqttUnsubscribe", "MQTT Management Request Leaf Attfribute MQTT Unsubscribe", "")
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the same order that Pack writes them.
            return 
                new IFieldDescriptor[] {
                    new MqttManagementRequestLeafAttributeMqttUnsubscribe_SubscribeTopicTopicFilterLengthFieldDescriptor(),
                    new MqttManagementRequestLeafAttributeMqttUnsubscribe_TopicTopicFilterFieldDescriptor()
                };
        }
    }
    internal class MqttManagementRequestLeafAttributeMqttUnsubscribe_SubscribeTopicTopicFilterLengthFieldDescriptor
        : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttUnsubscribe>
    {
        public MqttManagementRequestLeafAttributeMqttUnsubscribe_SubscribeTopicTopicFilterLengthFieldDescriptor()
            : base("SubscribeTopicTopicFilterLength", "Subscribe topic/topicfilter length", "")
        {
        }
        
        public override byte GetValue(MqttManagementRequestLeafAttributeMqttUnsubscribe parent)
        {
            return parent.SubscribeTopicTopicFilterLength;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttUnsubscribe parent, byte value)
        {
            parent.SubscribeTopicTopicFilterLength = value;
        }
    }
    internal class MqttManagementRequestLeafAttributeMqttUnsubscribe_TopicTopicFilterFieldDescriptor
        : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttUnsubscribe>
    {
        public MqttManagementRequestLeafAttributeMqttUnsubscribe_TopicTopicFilterFieldDescriptor()
            : base("TopicTopicFilter", "Topic/topicfilter", "")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hexadecimal; }
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are 128, matching the fixed size that the property setter enforces.
            return new ListFieldInfo<byte>(128, 128, null);
        }
        
        public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttUnsubscribe parent)
        {
            return parent.TopicTopicFilter;
        }
        
        public override void SetValue(MqttManagementRequestLeafAttributeMqttUnsubscribe parent, IList<byte> value)
        {
            // Goes through the property, so a null list or one with a count other than 128 throws
            // here as well.
            parent.TopicTopicFilter = value;
        }
    }
}
