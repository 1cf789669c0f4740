using System;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Implement the default message to send and / or parse from network.
    /// When an SelvorioController bytes sequence can't be sub structure parsed,
    /// it uses the default.
    /// </summary>
    public class SelvorioControllerMessageDefault : SelvorioControllerMessage, IEquatable<SelvorioControllerMessageDefault>, IHasByteLength
    {
        /// <summary>
        /// Constructor for SelvorioControllerMessageDefault.  Set bytes read in constructor to default values.
        /// </summary>
        public SelvorioControllerMessageDefault()
        {
            // Fallback messages carry the Confirmation classifier unless a base class later
            // overwrites it during unpacking.
            base.OpCode = OpCode.Confirmation;
        }

        public SelvorioControllerMessageDefault(AcmVersion version, Byte messageId)
            : this()
        {
            this.Version = version;
            this.MessageId = messageId;
        }

        #region overrides

        /// <summary>
        /// Only the base header fields are compared. Any trailing bytes captured during unpacking
        /// play no part in equality.
        /// </summary>
        public virtual bool Equals(SelvorioControllerMessageDefault other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        public override bool Equals(SelvorioControllerMessage other)
        {
            // IsAssignableFrom also accepts derived types, so a subclass compares equal when its
            // base fields match.
            if (other != null && typeof(SelvorioControllerMessageDefault).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SelvorioControllerMessageDefault)other);
            }
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Every byte after the header is written back unchanged, so an unrecognised message
            // packs to the same bytes it was read from.
            writer.Write(this.unparsedBytes);
        }

        /// <summary>
        /// Returns an SelvorioControllerMessageDefault with values equal to this one.
        /// </summary>
        public SelvorioControllerMessageDefault CloneSpecific()
        {
            // Version, MessageId and the unknown OpCode are copied. Captured unparsed bytes are not
            // carried into the clone.
            SelvorioControllerMessageDefault newMessage = new SelvorioControllerMessageDefault();

            newMessage.Version = (AcmVersion) this.Version.Clone();
            newMessage.MessageId = this.MessageId;
            newMessage.OpCode = this.OpCode;

            return newMessage;
        }

        /// <summary>
        /// Returns the number of bytes to encode without validation bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // No specific fields exist, so this adds zero to the byte length even when trailing
            // bytes were captured.
            return 0;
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
        /// Writes a description of SelvorioControllerMessageDefault to the StringBuilder.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        #region unpacker overrides

        /// <summary>
        /// Unpacks the fields specific to this message.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // Takes everything from the current position to the end of the stream. On an empty
            // remainder this is a zero-length read.
            this.unparsedBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));

            // No field is parsed here, so the unpacker records no errors and returns its default
            // result.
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
