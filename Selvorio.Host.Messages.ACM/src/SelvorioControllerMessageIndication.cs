using System;
using System.ComponentModel;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Implements the Selvorio Controller Indication Message.  This class will
    /// subparse into an BranchIndication message when unpacking bytes.
    /// </summary>
    public class SelvorioControllerMessageIndication : SelvorioControllerMessage, IEquatable<SelvorioControllerMessageIndication>, IHasByteLength
    {
        /// <summary>
        /// Constructor for SelvorioControllerMessageIndication.  Set bytes read in constructor to default values.
        /// </summary>
        public SelvorioControllerMessageIndication()
        {
            // Starts with a concrete default sub-message so that Value is never null, as Pack and
            // GetSpecificByteLength require.
            this.value = new BranchIndicationSystemManagement();
            this.checksum = 0;
            // Assigns through base to bypass this class's setter, which would reject any other
            // value.
            base.OpCode = OpCode.Indication;
        }

        public SelvorioControllerMessageIndication(AcmVersion version, Byte messageId, BranchIndication value, Byte checksum)
            : this()
        {
            this.Version = version;
            this.MessageId = messageId;
            this.Value = value;
            this.Checksum = checksum;
        }

        private BranchIndication value;
        /// <summary>
        /// Property that holds the Value
        /// </summary>
        /// <remarks>
        /// Cannot be set to null.  Setting it to null results in exception being thrown.
        /// </remarks>
        public BranchIndication Value
        {
            get
            {
                return this.value;
            }

            set
            {
                // Assigning the same reference does nothing and raises no change event. Null is
                // only rejected when the current value is not null.
                if (value == this.Value)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        private Byte checksum;
        /// <summary>
        /// Property that holds the Checksum
        /// </summary>
        public Byte Checksum
        {
            get
            {
                return this.checksum;
            }

            set
            {
                // Unchanged values return early, so PropertyChanged fires only on a real change.
                if (value == this.Checksum)
                {
                    return;
                }

                this.checksum = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Checksum"));
            }
        }

        public override OpCode OpCode
        {
            get
            {
                return base.OpCode;
            }
            // The setter accepts only Indication and stores nothing, so the classifier stays fixed
            // for this type.
            set
            {
                if (value != OpCode.Indication)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from Indication");
                }
            }
        }

        #region overrides

        public virtual bool Equals(SelvorioControllerMessageIndication other)
        {
            if (other == null) return false;
            // Base fields, the sub-message and the checksum must all match. Unparsed trailing
            // bytes are not compared.
            return (base.Equals(other) && this.Value.Equals(other.Value) && this.Checksum.Equals(other.Checksum));
        }

        public override bool Equals(SelvorioControllerMessage other)
        {
            if (other != null && typeof(SelvorioControllerMessageIndication).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SelvorioControllerMessageIndication)other);
            }
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Order matters and must match UnpackClassifiedFields: header, then Value, then the
            // checksum byte, then any trailing bytes.
            base.Pack(writer);
            ((PackableBase)this.Value).Pack(writer);
            writer.Write(this.Checksum);
            writer.Write(this.unparsedBytes);
        }

        /// <summary>
        /// Returns an SelvorioControllerMessageIndication with values equal to this one.
        /// </summary>
        public SelvorioControllerMessageIndication CloneSpecific()
        {
            SelvorioControllerMessageIndication newMessage = new SelvorioControllerMessageIndication();

            // Version and Value are cloned deeply. Unparsed bytes are not copied, so the clone may
            // pack shorter.
            newMessage.Version = (AcmVersion) this.Version.Clone();
            newMessage.MessageId = this.MessageId;
            newMessage.Value = (BranchIndication) this.Value.Clone();
            newMessage.Checksum = this.Checksum;

            return newMessage;
        }

        /// <summary>
        /// Returns the number of bytes to encode without validation bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Example: a 5-byte sub-message gives 5 + 1 checksum byte = 6. Trailing unparsed bytes
            // are not counted.
            length += ((IHasByteLength)this.Value).IGetByteLength();
            ++length;

            return length;
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Method that explicitly implements IHasByteLength property
        /// </summary>
        /// <returns> Byte length of class </returns>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        #endregion IHasByteLength Members

        /// <summary>
        /// Writes a description of SelvorioControllerMessageIndication to the StringBuilder.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField("Value", this.Value, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Checksum", this.Checksum, builder, indent, FieldDisplayMode.Normal);
        }

        #region unpacker overrides

        /// <summary>
        /// Unpacks the fields specific to this message.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // attempt to parse substructure Value
            try
            {
                // StaticUnpack picks the concrete sub-message type. If it fails, Value keeps its
                // previous object and parsing carries on.
                this.Value = BranchIndication.StaticUnpack(reader);
            }
            catch (Exception e)
            {
                // The failure is recorded against the field name instead of being thrown, so later
                // fields still get a chance to parse.
                unpacker.HandleException(e, "Value", reader.BaseStream);
            }

            // attempt to parse field Checksum
            try
            {
                // If the stream is already exhausted, the error is recorded and Checksum keeps its
                // prior value.
                this.Checksum = reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Checksum", reader.BaseStream);
            }

            // Whatever follows the checksum is kept so that Pack can write it back out.
            this.unparsedBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));

            return unpacker.Result;
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion //ICloneable Members
    }
}
