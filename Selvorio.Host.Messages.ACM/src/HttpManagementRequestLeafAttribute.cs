using Selvorio.MetaStructure.Framework;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// HTTP Management Request Leaf Attribute Structure
    /// </summary>
    ///
    public abstract class HttpManagementRequestLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<HttpManagementRequestLeafAttribute>
    {
        /// <summary>
        /// Classifier for the whole family. Its byte is packed first, and StaticUnpack uses it to
        /// choose which subclass to build.
        /// </summary>
        private HttpManagementLeaf leaf;

        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementRequestLeafAttribute"/> structure with all the fields set to their default values.
        /// </summary>
        public HttpManagementRequestLeafAttribute()
        {
            // HttpGet is entry 0, so a fresh instance packs a zero leaf byte.
            leaf = HttpManagementLeaf.HttpGet;
        }

        /// <summary>
        /// Gets or sets the Leaf.
        /// </summary>
        ///
        /// <value>
        /// The Leaf.
        /// </value>
        public virtual HttpManagementLeaf Leaf
        {
            get { return leaf; }
            set
            {
                // Skipping equal values means PropertyChanged fires only on a real change.
                if (value == Leaf)
                {
                    return;
                }
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Gets the endianness of the message model.
        /// </summary>
        ///
        /// <value>
        /// The endianness of the message model.
        /// </value>
        protected override Endianness GetEndianness()
        {
            // Big-endian, so the 16-bit length fields in subclasses are written high byte first.
            // For example, a length of 300 is written as 0x01 0x2C.
            return Endianness.BigEndian;
        }

        /// <summary>
        /// Determines whether the specified <see cref="HttpManagementRequestLeafAttribute" /> is equal to this instance.
        /// </summary>
        /// 
        /// <param name="other">Structure to compare with
        /// </param>
        /// 
        /// <returns>
        /// true if the specified <see cref="HttpManagementRequestLeafAttribute" /> is equal to this instance; otherwise, false.
        /// </returns>
        public virtual bool Equals(HttpManagementRequestLeafAttribute other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares only Leaf. Subclasses add their own fields and a type check on top of this.
            return Leaf.Equals(other.Leaf);
        }

        /// <summary>
        /// Packs the HttpManagementRequestLeafAttribute structure to the specified <see cref="IEndianBinaryWriter"/> stream. This method is virtual in order to allow subclasses to pack additional fields.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">Thrown if the stream is closed.</exception>
        /// <exception cref="System.IO.IOException">Thrown for I/O errors on the stream.</exception>
        ///
        /// <param name="writer">Stream to write to</param>
        ///
        /// <seealso cref="Selvorio.MetaStructure.Framework.IPackableType"/>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Subclasses call this before writing their own fields, so the Leaf byte always comes
            // first.
            writer.Write((byte)Leaf);
        }

        /// <summary>
        /// Validateds the unpack.
        /// </summary>
        /// 
        /// <param name="reader">The reader.</param>
        /// <returns>
        /// A list of validation exceptions that occurred while unpacking.
        /// </returns>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // Reads into this instance without changing its type. If the leaf byte does not match
            // the subclass, the overriding setter throws, the error is recorded under "Leaf", and
            // reading still goes on into the specific fields.
            ValidatedUnpackResult errors = UnpackCommonFields(ref reader);
            errors.Append(UnpackClassifiedFields(reader));
            return errors;
        }

        /// <summary>
        /// Interprets the common fields using the provided data stream.
        /// </summary>
        /// 
        /// <param name="reader">The reader.</param>
        /// <returns>
        /// A list of validation exceptions that occurred while unpacking.
        /// </returns>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            try
            {
                // The cast does not check range. A byte such as 7 becomes an enum value with no
                // named entry.
                Leaf = (HttpManagementLeaf)reader.ReadByte();
            }
            catch (Exception x)
            {
                // An error here is recorded rather than thrown, so later fields are still
                // attempted and all failures come back together.
                unpacker.HandleException(x, "Leaf", reader.BaseStream);
            }

            return unpacker.Result;
        }

        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        ///
        /// <param name="reader">The reader.</param>
        /// <returns>
        /// The unpacked object.
        /// </returns>
        public static HttpManagementRequestLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            // Reads the leaf byte, builds the matching subclass, then reads that subclass's fields
            // from the same reader.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            // If the leaf byte cannot be read, this stays HttpGet, so the remaining bytes are read
            // as a get request.
            HttpManagementLeaf leaf = HttpManagementLeaf.HttpGet;

            try
            {
                leaf = (HttpManagementLeaf)reader.ReadByte();
            }
            catch (Exception x)
            {
                unpacker.HandleException(x, "Leaf", reader.BaseStream);
            }

            try
            {
                // There is no branch for HttpReceivePacketIndication; that value falls through to
                // Default.
                if (leaf == HttpManagementLeaf.HttpGet)
                {
                    HttpManagementRequestLeafAttributeHttpGet instance = new HttpManagementRequestLeafAttributeHttpGet();
                    // Assigning the subclass's own classifier value passes the overriding setter's
                    // check.
                    instance.Leaf = leaf;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (leaf == HttpManagementLeaf.HttpPost)
                {
                    HttpManagementRequestLeafAttributeHttpPost instance = new HttpManagementRequestLeafAttributeHttpPost();
                    instance.Leaf = leaf;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (leaf == HttpManagementLeaf.HttpSetTlsCertification)
                {
                    HttpManagementRequestLeafAttributeHttpSetTlsCertification instance = new HttpManagementRequestLeafAttributeHttpSetTlsCertification();
                    instance.Leaf = leaf;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                if (leaf == HttpManagementLeaf.HttpSetTlsVerify)
                {
                    HttpManagementRequestLeafAttributeHttpSetTlsVerify instance = new HttpManagementRequestLeafAttributeHttpSetTlsVerify();
                    instance.Leaf = leaf;
                    unpacker.Result.Append(instance.UnpackClassifiedFields(reader));
                    return instance;
                }
                // Default accepts any leaf value and reads no more bytes, so unknown leaves
                // consume exactly one byte.
                HttpManagementRequestLeafAttributeDefault defaultInstance = new HttpManagementRequestLeafAttributeDefault();
                defaultInstance.Leaf = leaf;
                unpacker.Result.Append(defaultInstance.UnpackClassifiedFields(reader));
                return defaultInstance;
            }
            finally
            {
                // Runs after the instance is chosen. Errors gathered from both the leaf byte and
                // the specific fields are checked here, before the instance reaches the caller.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        /// <summary>
        /// Writes the description to string builder.
        /// </summary>
        ///
        /// <param name="builder">The builder.</param>
        /// <param name="indent">The indent.</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", Leaf, builder, indent, FieldDisplayMode.Default);
        }

        /// <summary>
        /// Gets the byte length of the common fields.
        /// </summary>
        /// <returns>
        /// The length.
        /// </returns>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length += 1; // Leaf
            return length;
        }

        /// <summary>
        /// Unpacks the classified fields. This is implemented in derived classes.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The <see cref="ValidatedUnpackResult"/> which contains any errors encountered upacking this structure</returns>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        /// <summary>
        /// Clones this instance.
        /// </summary>
        ///
        /// <returns>
        /// Clone of this instance.
        /// </returns>
        public abstract object Clone();

        /// <summary>
        /// Gets the byte length of the specific fields.
        /// </summary>
        /// <returns>
        /// The length.
        /// </returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>
        /// The length.
        /// </returns>
        public int GetByteLength()
        {
            // Common plus specific length. For example, HttpGet with a 10-byte Url is 1 + 1 + 2 +
            // 10 = 14.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #region Implementation of IHasByteLength

        /// <summary>
        /// Explicit interface entry that returns the same value as GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion
    }
}
