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
    /// Implements the Selvorio Controller Response Message.  This class will
    /// subparse into an BranchResponse message when unpacking bytes.
    /// </summary>
    public class SelvorioControllerMessageResponse : SelvorioControllerMessage, IEquatable<SelvorioControllerMessageResponse>, IHasByteLength
    {
        /// <summary>
        /// Constructor for SelvorioControllerMessageResponse.  Set bytes read in constructor to default values.
        /// </summary>
        public SelvorioControllerMessageResponse()
        {
            // A concrete default keeps Value non-null for Pack, Equals and the length calculation.
            this.value = new BranchResponseSystemManagement();
            this.checksum = 0;
            // Assigns through base because the override setter stores nothing.
            base.OpCode = OpCode.Response;
        }

        public SelvorioControllerMessageResponse(AcmVersion version, Byte messageId, BranchResponse value, Byte checksum)
            : this()
        {
            this.Version = version;
            this.MessageId = messageId;
            this.Value = value;
            this.Checksum = checksum;
        }

        private BranchResponse value;
        /// <summary>
        /// Property that holds the Value
        /// </summary>
        /// <remarks>
        /// Cannot be set to null.  Setting it to null results in exception being thrown.
        /// </remarks>
        public BranchResponse Value
        {
            get
            {
                return this.value;
            }

            set
            {
                // Assigning the same reference is a no-op. Null is only rejected when it differs
                // from the current value.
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
                // PropertyChanged fires only when the byte actually changes.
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
            // Only Response is accepted, and nothing is stored, so the classifier is fixed.
            set
            {
                if (value != OpCode.Response)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from Response");
                }
            }
        }

        #region overrides

        public virtual bool Equals(SelvorioControllerMessageResponse other)
        {
            if (other == null) return false;
            // Unparsed trailing bytes are not part of equality.
            return (base.Equals(other) && this.Value.Equals(other.Value) && this.Checksum.Equals(other.Checksum));
        }

        public override bool Equals(SelvorioControllerMessage other)
        {
            if (other != null && typeof(SelvorioControllerMessageResponse).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SelvorioControllerMessageResponse)other);
            }
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Wire order is header, Value, checksum, then trailing bytes. It must match unpacking.
            base.Pack(writer);
            ((PackableBase)this.Value).Pack(writer);
            writer.Write(this.Checksum);
            writer.Write(this.unparsedBytes);
        }

        /// <summary>
        /// Returns an SelvorioControllerMessageResponse with values equal to this one.
        /// </summary>
        public SelvorioControllerMessageResponse CloneSpecific()
        {
            SelvorioControllerMessageResponse newMessage = new SelvorioControllerMessageResponse();

            // Version and Value are deep-copied. Trailing bytes are not copied.
            newMessage.Version = (AcmVersion) this.Version.Clone();
            newMessage.MessageId = this.MessageId;
            newMessage.Value = (BranchResponse) this.Value.Clone();
            newMessage.Checksum = this.Checksum;

            return newMessage;
        }

        /// <summary>
        /// Returns the number of bytes to encode without validation bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Example: a 7-byte response body gives 7 + 1 = 8, with trailing bytes excluded.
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
        /// Writes a description of SelvorioControllerMessageResponse to the StringBuilder.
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
                // On failure Value keeps its prior object and the error is recorded.
                this.Value = BranchResponse.StaticUnpack(reader);
            }
            catch (Exception e)
            {
                // Errors are collected so that parsing continues to the checksum.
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

            // The remainder after the checksum is kept for repacking.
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
