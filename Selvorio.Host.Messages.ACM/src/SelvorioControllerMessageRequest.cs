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
    /// Implements the Selvorio Controller Request Message.  This class will
    /// subparse into an BranchRequest message when unpacking bytes.
    /// </summary>
    public class SelvorioControllerMessageRequest : SelvorioControllerMessage, IEquatable<SelvorioControllerMessageRequest>, IHasByteLength
    {
        /// <summary>
        /// Constructor for SelvorioControllerMessageRequest.  Set bytes read in constructor to default values.
        /// </summary>
        public SelvorioControllerMessageRequest()
        {
            // A concrete default keeps Value non-null, which Pack, Equals and the length
            // calculation depend on.
            this.value = new BranchRequestSystemManagement();
            this.checksum = 0;
            // Assigns through base because this class's OpCode setter refuses to store anything.
            base.OpCode = OpCode.Request;
        }

        public SelvorioControllerMessageRequest(AcmVersion version, Byte messageId, BranchRequest value, Byte checksum)
            : this()
        {
            this.Version = version;
            this.MessageId = messageId;
            this.Value = value;
            this.Checksum = checksum;
        }

        private BranchRequest value;
        /// <summary>
        /// Property that holds the Value
        /// </summary>
        /// <remarks>
        /// Cannot be set to null.  Setting it to null results in exception being thrown.
        /// </remarks>
        public BranchRequest Value
        {
            get
            {
                return this.value;
            }

            set
            {
                // A reference equal to the current value returns early. Null is only rejected when
                // it differs from the current value.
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
                // Assigning an equal byte raises no PropertyChanged event.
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
            // Only Request is accepted, and nothing is stored, so the classifier cannot change.
            set
            {
                if (value != OpCode.Request)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from Request");
                }
            }
        }

        #region overrides

        public virtual bool Equals(SelvorioControllerMessageRequest other)
        {
            if (other == null) return false;
            // Trailing unparsed bytes are excluded from equality.
            return (base.Equals(other) && this.Value.Equals(other.Value) && this.Checksum.Equals(other.Checksum));
        }

        public override bool Equals(SelvorioControllerMessage other)
        {
            if (other != null && typeof(SelvorioControllerMessageRequest).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SelvorioControllerMessageRequest)other);
            }
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Wire order is header, Value, checksum, then trailing bytes. It must match
            // UnpackClassifiedFields.
            base.Pack(writer);
            ((PackableBase)this.Value).Pack(writer);
            writer.Write(this.Checksum);
            writer.Write(this.unparsedBytes);
        }

        /// <summary>
        /// Returns an SelvorioControllerMessageRequest with values equal to this one.
        /// </summary>
        public SelvorioControllerMessageRequest CloneSpecific()
        {
            SelvorioControllerMessageRequest newMessage = new SelvorioControllerMessageRequest();

            // Deep copies Version and Value. Unparsed trailing bytes are left out of the clone.
            newMessage.Version = (AcmVersion) this.Version.Clone();
            newMessage.MessageId = this.MessageId;
            newMessage.Value = (BranchRequest) this.Value.Clone();
            newMessage.Checksum = this.Checksum;

            return newMessage;
        }

        /// <summary>
        /// Returns the number of bytes to encode without validation bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Example: a 3-byte request body gives 3 + 1 = 4. Trailing bytes are not included.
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
        /// Writes a description of SelvorioControllerMessageRequest to the StringBuilder.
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
                // On failure the error is recorded and Value keeps its prior object.
                this.Value = BranchRequest.StaticUnpack(reader);
            }
            catch (Exception e)
            {
                // Errors are collected rather than thrown, so the checksum is still attempted.
                unpacker.HandleException(e, "Value", reader.BaseStream);
            }

            // attempt to parse field Checksum
            try
            {
                this.Checksum = reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Checksum", reader.BaseStream);
            }

            // Bytes after the checksum are kept so they can be repacked.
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
