/*
 * Models the leaf attribute of an MQTT management indication as a one-byte classifier followed by
 * classifier-specific fields. A concrete subtype exists for receive-message indications and one
 * for disconnect indications, and a fallback covers every other leaf value. StaticUnpack reads the
 * leading leaf byte and builds the matching subtype, which then reads its own remaining bytes
 * through UnpackClassifiedFields. ValidatedUnpack instead fills an existing instance, reading the
 * leaf through the common path first. Pack and GetByteLength follow the same split: the base
 * writes and counts the leaf byte, and each subtype adds its own bytes after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{

    #region MqttManagementIndicationLeafAttribute

    /// <summary>
    /// Base for all leaf attribute variants: it owns the classifier byte and leaves parsing,
    /// cloning and sizing of the bytes after it to subclasses. Equality at this level compares only
    /// Leaf.
    /// </summary>
    public abstract class MqttManagementIndicationLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<MqttManagementIndicationLeafAttribute>
    {
        #region Fields

        /// <summary>
        /// Backing store for Leaf. Subclass constructors write it through base.Leaf, which reaches
        /// this class's setter and so bypasses their own restricted Leaf setters.
        /// </summary>
        private MqttManagementLeaf leaf;

        #endregion

        #region Abstract Members

        /// <summary>
        /// Reads the bytes that follow the leaf byte into this instance. It is called after the
        /// leaf has already been consumed, so the reader must sit just past it.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        public abstract object Clone();

        /// <summary>
        /// Number of bytes after the leaf byte; GetByteLength adds one for the leaf itself.
        /// </summary>
        protected abstract int GetSpecificByteLength();

        #endregion

        #region Constructors

        public MqttManagementIndicationLeafAttribute()
        {
            // MqttConnect is the starting classifier. Derived constructors run after this and
            // replace it, except the fallback, which keeps MqttConnect.
            leaf = MqttManagementLeaf.MqttConnect;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Virtual so that fixed-classifier subclasses can refuse other values. The setter's
        /// comparison calls the virtual getter, and an unchanged value returns early without
        /// raising PropertyChanged.
        /// </summary>
        public virtual MqttManagementLeaf Leaf
        {
            get
            {
                return leaf;
            }
            set
            {
                if (value == Leaf)
                {
                    return;
                }
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every field these types write is a single byte, so the chosen byte order does not change
        /// their encoded output.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }

        /// <summary>
        /// Compares only the classifier. Subclasses override
        /// Equals(MqttManagementIndicationLeafAttribute) to also require their own type and compare
        /// their extra fields.
        /// </summary>
        public virtual bool Equals(MqttManagementIndicationLeafAttribute other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return Leaf.Equals(other.Leaf);
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The classifier goes out as one byte, the first byte of every encoding; each subclass
            // calls this before writing its own fields.
            writer.Write((byte)Leaf);
        }

        /// <summary>
        /// Unlike StaticUnpack, this fills the existing instance and returns the accumulated result
        /// instead of throwing, so the caller must inspect it. On a fixed-classifier subclass, a
        /// read leaf that differs from its own makes the Leaf setter throw; that exception is
        /// caught and handed to the unpacker as a Leaf error, and the remaining fields are still
        /// read.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            ValidatedUnpackResult result = UnpackCommonFields(ref reader);
            // Subtype fields are read even when the leaf read failed, and their outcome is merged
            // into the same result.
            result.Append(UnpackClassifiedFields(reader));
            return result;
        }

        /// <summary>
        /// Reads the single common field, the leaf byte, and assigns it through the virtual Leaf
        /// setter, so subclass restrictions apply.
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                Leaf = (MqttManagementLeaf)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Factory decoder. It reads the leaf byte and chooses the type from it:
        /// Mqttreceivemessageindication and Mqttdisconnectindication get their own classes, and any
        /// other byte value, listed in the enum or not, gets the fallback class. This mapping
        /// matches the sub-structure list in the descriptor, so the two must change together.
        /// </summary>
        public static MqttManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            // If the leaf byte cannot be read, parsing continues with MqttConnect, which routes to
            // the fallback class; the recorded error is still raised by the finally block.
            MqttManagementLeaf leaf = MqttManagementLeaf.MqttConnect;
            try
            {
                leaf = (MqttManagementLeaf)reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Leaf", reader.BaseStream);
            }
            try
            {
                if (leaf == MqttManagementLeaf.Mqttreceivemessageindication)
                {
                    MqttManagementIndicationLeafAttributeMqttreceivemessageindication receiveIndication = new MqttManagementIndicationLeafAttributeMqttreceivemessageindication();
                    // The subtype already holds this leaf from its constructor, so this assignment
                    // passes its setter's check and changes nothing.
                    receiveIndication.Leaf = leaf;
                    unpacker.Result.Append(receiveIndication.UnpackClassifiedFields(reader));
                    return receiveIndication;
                }
                if (leaf == MqttManagementLeaf.Mqttdisconnectindication)
                {
                    MqttManagementIndicationLeafAttributeMqttdisconnectindication disconnectIndication = new MqttManagementIndicationLeafAttributeMqttdisconnectindication();
                    disconnectIndication.Leaf = leaf;
                    unpacker.Result.Append(disconnectIndication.UnpackClassifiedFields(reader));
                    return disconnectIndication;
                }
                // The fallback stores whatever leaf was read, unlike the fixed subtypes, so its
                // Leaf reflects the actual byte.
                MqttManagementIndicationLeafAttributeDefault defaultAttribute = new MqttManagementIndicationLeafAttributeDefault();
                defaultAttribute.Leaf = leaf;
                unpacker.Result.Append(defaultAttribute.UnpackClassifiedFields(reader));
                return defaultAttribute;
            }
            finally
            {
                // ThrowExceptionIfError runs as the method leaves. When the result holds an error
                // from the leaf or the subtype fields, the caller receives that exception instead
                // of the built object.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Prints only the leaf; subclasses call this first and then print their own fields.
            PrintableBase.PrintField("Leaf", Leaf, builder, indent, FieldDisplayMode.Default);
        }

        /// <summary>
        /// Counts what the base Pack writes: one byte for the leaf.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length++;
            return length;
        }

        /// <summary>
        /// Total encoded size. For example, it is 1 for the fallback and disconnect subtypes, whose
        /// specific length is 0.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion

        #region IHasByteLength Implementation

        /// <summary>
        /// Explicit interface entry that forwards to GetByteLength; each subclass reimplements it
        /// the same way.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion
    }

    #endregion


    #region MqttManagementIndicationLeafAttributeDefault

    /// <summary>
    /// Fallback subtype for any leaf without a dedicated class. It carries no bytes after the leaf
    /// and, unlike the other subtypes, accepts any Leaf value.
    /// </summary>
    public class MqttManagementIndicationLeafAttributeDefault : MqttManagementIndicationLeafAttribute, IEquatable<MqttManagementIndicationLeafAttributeDefault>, IHasByteLength
    {
        #region Constructors

        public MqttManagementIndicationLeafAttributeDefault()
        {
            // Keeps MqttConnect as the initial leaf; StaticUnpack then overwrites it with the byte
            // it read.
            base.Leaf = MqttManagementLeaf.MqttConnect;
        }

        #endregion

        #region Methods

        public virtual bool Equals(MqttManagementIndicationLeafAttributeDefault other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Accepts only instances assignable to this type, so an attribute of another subtype is
        /// never equal even when its leaf value matches. Matching instances fall through to the
        /// leaf comparison.
        /// </summary>
        public override bool Equals(MqttManagementIndicationLeafAttribute other)
        {
            if ((object)other != null && typeof(MqttManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType()))
            {
                return Equals((MqttManagementIndicationLeafAttributeDefault)other);
            }
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public MqttManagementIndicationLeafAttributeDefault CloneSpecific()
        {
            MqttManagementIndicationLeafAttributeDefault clone = new MqttManagementIndicationLeafAttributeDefault();
            // Leaf is copied explicitly because this is the only subtype whose leaf varies.
            clone.Leaf = Leaf;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            return 0;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// Nothing follows the leaf for this subtype, so no bytes are read and the result is empty.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    #endregion


    #region MqttManagementIndicationLeafAttributeMqttdisconnectindication

    /// <summary>
    /// Subtype for disconnect indications: the leaf is pinned to Mqttdisconnectindication and no
    /// further bytes follow it.
    /// </summary>
    public class MqttManagementIndicationLeafAttributeMqttdisconnectindication : MqttManagementIndicationLeafAttribute, IEquatable<MqttManagementIndicationLeafAttributeMqttdisconnectindication>, IHasByteLength
    {
        #region Constructors

        public MqttManagementIndicationLeafAttributeMqttdisconnectindication()
        {
            // base.Leaf calls the base setter directly, setting the fixed value without going
            // through this class's restricted override.
            base.Leaf = MqttManagementLeaf.Mqttdisconnectindication;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigning the same value is a silent no-op and any other value throws, so the classifier
        /// cannot drift from the type. The field is never written through this setter.
        /// </summary>
        public override MqttManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != MqttManagementLeaf.Mqttdisconnectindication)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from Mqttdisconnectindication");
                }
            }
        }

        #endregion

        #region Methods

        public virtual bool Equals(MqttManagementIndicationLeafAttributeMqttdisconnectindication other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        public override bool Equals(MqttManagementIndicationLeafAttribute other)
        {
            if ((object)other != null && typeof(MqttManagementIndicationLeafAttributeMqttdisconnectindication).IsAssignableFrom(other.GetType()))
            {
                return Equals((MqttManagementIndicationLeafAttributeMqttdisconnectindication)other);
            }
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// No Leaf copy is needed, because the constructor already sets the only allowed value.
        /// </summary>
        public MqttManagementIndicationLeafAttributeMqttdisconnectindication CloneSpecific()
        {
            MqttManagementIndicationLeafAttributeMqttdisconnectindication clone = new MqttManagementIndicationLeafAttributeMqttdisconnectindication();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            return 0;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    #endregion


    #region MqttManagementIndicationLeafAttributeMqttreceivemessageindication

    /// <summary>
    /// Subtype for received-message indications. After the leaf, its encoding is TopicLength, a
    /// fixed 128-byte topic block, QOS, a one-byte payload count and then the payload bytes.
    /// </summary>
    public class MqttManagementIndicationLeafAttributeMqttreceivemessageindication : MqttManagementIndicationLeafAttribute, IEquatable<MqttManagementIndicationLeafAttributeMqttreceivemessageindication>, IHasByteLength
    {
        #region Fields

        /// <summary>
        /// Stored as given; it is not derived from the topic bytes.
        /// </summary>
        private byte topicLength;
        /// <summary>
        /// Fixed 128-entry block; the Topic setter rejects lists of any other count.
        /// </summary>
        private IList<byte> topic;
        private byte qOS;
        /// <summary>
        /// Variable-length list; its count is what PayloadLength reports.
        /// </summary>
        private IList<byte> payload;

        #endregion

        #region Constructors

        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication()
        {
            topicLength = 0;
            // Created with the bounds 128 and 128, the same pair the descriptor's list info uses.
            topic = new BoundedList<byte>(typeof(byte), 128, 128);
            qOS = 0;
            // Payload starts as an empty list without the fixed bounds the topic has.
            payload = new BoundedList<byte>();
            base.Leaf = MqttManagementLeaf.Mqttreceivemessageindication;
        }

        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication(byte topicLength, IEnumerable<byte> topic, byte qOS, IEnumerable<byte> payload)
            : this()
        {
            TopicLength = topicLength;
            ListOps.SetEntries<byte>(Topic, topic);
            QOS = qOS;
            // The payload list is new and empty here, so adding the argument's bytes leaves
            // Payload equal to them.
            ListOps.AddRange<byte>(Payload, payload);
        }

        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication(byte topicLength, IEnumerable<byte> topic, byte qOS, params byte[] payload)
            : this()
        {
            TopicLength = topicLength;
            ListOps.SetEntries<byte>(Topic, topic);
            QOS = qOS;
            ListOps.AddRange<byte>(Payload, payload);
        }

        #endregion

        #region Properties

        public byte TopicLength
        {
            get
            {
                return topicLength;
            }
            set
            {
                if (value == TopicLength)
                {
                    return;
                }
                topicLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TopicLength"));
            }
        }

        /// <summary>
        /// A reference-equal assignment returns early. Otherwise null throws ArgumentNullException
        /// and any count other than 128 throws ArgumentException, which keeps the wire block in
        /// line with the constant 128 in GetSpecificByteLength.
        /// </summary>
        public IList<byte> Topic
        {
            get
            {
                return topic;
            }
            set
            {
                if ((object)value == (object)Topic)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.Count != 128)
                {
                    throw new ArgumentException("List count must be fixed size of 128");
                }
                topic = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Topic"));
            }
        }

        public byte QOS
        {
            get
            {
                return qOS;
            }
            set
            {
                if (value == QOS)
                {
                    return;
                }
                qOS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QOS"));
            }
        }

        /// <summary>
        /// Derived, not stored: it is Payload.Count cast to byte, which keeps only the low eight
        /// bits; for example, 300 entries give 44.
        /// </summary>
        public byte PayloadLength
        {
            get
            {
                return (byte)Payload.Count;
            }
        }

        /// <summary>
        /// Unlike Topic, any count is accepted here; only null throws.
        /// </summary>
        public IList<byte> Payload
        {
            get
            {
                return payload;
            }
            set
            {
                if ((object)value == (object)Payload)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                payload = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Payload"));
            }
        }

        /// <summary>
        /// Same pinned-classifier rule as the disconnect subtype: the same value is a no-op and
        /// other values throw.
        /// </summary>
        public override MqttManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != MqttManagementLeaf.Mqttreceivemessageindication)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from Mqttreceivemessageindication");
                }
            }
        }

        #endregion

        #region Methods

        public virtual bool Equals(MqttManagementIndicationLeafAttributeMqttreceivemessageindication other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Lists are compared element by element with SequenceEqual, so two instances holding
            // separate but identical lists are equal.
            return base.Equals(other)
                && TopicLength.Equals(other.TopicLength)
                && Topic.SequenceEqual(other.Topic)
                && QOS.Equals(other.QOS)
                && Payload.SequenceEqual(other.Payload);
        }

        public override bool Equals(MqttManagementIndicationLeafAttribute other)
        {
            if ((object)other != null && typeof(MqttManagementIndicationLeafAttributeMqttreceivemessageindication).IsAssignableFrom(other.GetType()))
            {
                return Equals((MqttManagementIndicationLeafAttributeMqttreceivemessageindication)other);
            }
            return false;
        }

        /// <summary>
        /// Writes in the order UnpackClassifiedFields reads: leaf, TopicLength, each topic byte,
        /// QOS, the payload count and then each payload byte.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(TopicLength);
            for (int i = 0; i < Topic.Count; i++)
            {
                writer.Write(Topic[i]);
            }
            writer.Write(QOS);
            writer.Write(PayloadLength);
            for (int i = 0; i < Payload.Count; i++)
            {
                writer.Write(Payload[i]);
            }
        }

        public MqttManagementIndicationLeafAttributeMqttreceivemessageindication CloneSpecific()
        {
            // Lists are copied with ListOps.Clone and assigned through the setters, so the topic
            // copy must have 128 entries or the Topic setter throws.
            MqttManagementIndicationLeafAttributeMqttreceivemessageindication clone = new MqttManagementIndicationLeafAttributeMqttreceivemessageindication();
            clone.TopicLength = TopicLength;
            clone.Topic = ListOps.Clone<byte>(Topic);
            clone.QOS = QOS;
            clone.Payload = ListOps.Clone<byte>(Payload);
            return clone;
        }

        /// <summary>
        /// Mirrors Pack: 1 TopicLength + 128 topic + 1 QOS + 1 payload count + N payload bytes.
        /// With 10 payload bytes this gives 141, and GetByteLength adds the leaf byte for 142.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length++;
            length += 128;
            length++;
            length++;
            length += Payload.Count;
            return length;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Topic length", TopicLength, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Topic", Topic, builder, indent, FieldDisplayMode.Hex);
            PrintableBase.PrintField("QOS", QOS, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Payload length(N)", PayloadLength, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("Payload", Payload, builder, indent, FieldDisplayMode.Hex);
        }

        /// <summary>
        /// Each field sits in its own try block, so a failure is handed to the unpacker under that
        /// field's name and reading carries on with the next field; the result can therefore hold
        /// several errors.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                TopicLength = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "TopicLength", reader.BaseStream);
            }
            try
            {
                // The topic is read in place, one byte per existing entry, so the block size comes
                // from Topic.Count and not from TopicLength.
                for (int i = 0; i < Topic.Count; i++)
                {
                    Topic[i] = reader.ReadByte();
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Topic", reader.BaseStream);
            }
            try
            {
                QOS = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "QOS", reader.BaseStream);
            }
            // Defaults to 0, so if the count byte cannot be read the payload loop reads nothing.
            byte payloadLength = 0;
            try
            {
                payloadLength = reader.ReadByte();
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "PayloadLength", reader.BaseStream);
            }
            try
            {
                // Clearing first replaces any earlier payload. If the stream ends partway, the
                // bytes read so far stay in Payload when the error is handed on.
                Payload.Clear();
                while (Payload.Count < payloadLength)
                {
                    byte value = reader.ReadByte();
                    Payload.Add(value);
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Payload", reader.BaseStream);
            }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    #endregion


}
