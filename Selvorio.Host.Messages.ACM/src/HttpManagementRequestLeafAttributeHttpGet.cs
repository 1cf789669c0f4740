using Selvorio.MetaStructure.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// HTTP Get Structure
    /// </summary>
    ///    /// <remarks>
    /// This structure inherits from <see cref="HttpManagementRequestLeafAttribute"/>.
    /// </remarks>
    public class HttpManagementRequestLeafAttributeHttpGet : HttpManagementRequestLeafAttribute, IEquatable<HttpManagementRequestLeafAttributeHttpGet>, IHasByteLength
    {
        private byte timeOut;
        private IList<byte> url;

        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementRequestLeafAttributeHttpGet"/> structure with all the fields set to their default values.
        /// </summary>
        public HttpManagementRequestLeafAttributeHttpGet()
        {
            timeOut = 0;
            // Url starts empty, so a default instance packs to 4 bytes: leaf, TimeOut and a zero
            // length.
            url = new BoundedList<byte>();
            // Set through base because this class's Leaf setter only validates and never stores.
            base.Leaf = HttpManagementLeaf.HttpGet;
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementRequestLeafAttributeHttpGet"/> structure from the parameters.
        /// </summary>
        /// <param name="timeOut">Value to assign to TimeOut</param>
        /// <param name="url">Value to assign to Url.  Contents are copied.</param>
        public HttpManagementRequestLeafAttributeHttpGet(byte timeOut, IEnumerable<byte> url)
            : this()
        {
            TimeOut = timeOut;
            Url.AddRange(url);
        }

        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementRequestLeafAttributeHttpGet"/> structure from the parameters.
        /// </summary>
        /// <param name="timeOut">Value to assign to TimeOut</param>
        /// <param name="url">Value to assign to Url.  Contents are copied.</param>
        public HttpManagementRequestLeafAttributeHttpGet(byte timeOut, params byte[] url)
            : this()
        {
            TimeOut = timeOut;
            Url.AddRange(url);
        }


        /// <summary>
        /// Gets or sets the Time Out.
        /// </summary>
        ///
        /// <value>
        /// The Time Out.
        /// </value>
        public byte TimeOut
        {
            get { return timeOut; }
            set
            {
                if (value == TimeOut)
                {
                    return;
                }
                timeOut = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimeOut"));
            }
        }

        /// <summary>
        /// Gets the URL length.
        /// </summary>
        ///
        /// <value>
        /// The URL length.
        /// </value>
        public ushort UrlLength
        {
            // The wire length is 16 bits, so Url must hold at most 65535 bytes for the length to
            // match the data. The cast keeps only the low 16 bits; for example, 65537 items read
            // as 1.
            get { return (ushort)Url.Count; }
        }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        ///
        /// <value>
        /// The URL.
        /// </value>
        public IList<byte> Url
        {
            get { return url; }
            set
            {
                // This is a reference comparison. Assigning the list already held raises no event,
                // even if its contents changed.
                if (value == Url)
                {
                    return;
                }

                // Url is never null: the constructor sets it and null is rejected here. Pack,
                // Equals and UrlLength rely on that.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The list itself is stored, not copied. Later edits through the caller's
                // reference show up here without a PropertyChanged event.
                url = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Url"));
            }
        }

        /// <summary>
        /// Gets or sets the Leaf.
        /// </summary>
        ///
        /// <value>
        /// The Leaf.
        /// </value>
        #pragma warning disable 809
        public override HttpManagementLeaf Leaf
        {
            get { return base.Leaf; }
            // The setter only checks the value. Assigning HttpGet is allowed so StaticUnpack and
            // UnpackCommonFields can set it; any other value throws. Warning 809 is suppressed
            // because an obsolete accessor overrides a non-obsolete one.
            [Obsolete("Classifier value cannot be changed from HttpGet")]
            set
            {
                if (value != HttpManagementLeaf.HttpGet)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from HttpGet");
                }
            }
        }
        #pragma warning restore 809

        /// <summary>
        /// Determines whether the specified <see cref="HttpManagementRequestLeafAttributeHttpGet" /> is equal to this instance.
        /// </summary>
        /// 
        /// <param name="other">Structure to compare with
        /// </param>
        /// 
        /// <returns>
        /// true if the specified <see cref="HttpManagementRequestLeafAttributeHttpGet" /> is equal to this instance; otherwise, false.
        /// </returns>
        public virtual bool Equals(HttpManagementRequestLeafAttributeHttpGet other)
        {
            if (other == null)
            {
                return false;
            }
            // SequenceEqual compares the URL byte by byte, not by list identity. The base call
            // also compares Leaf.
            return base.Equals(other)
                            && TimeOut.Equals(other.TimeOut)
                            && Url.SequenceEqual(other.Url);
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
        public override bool Equals(HttpManagementRequestLeafAttribute other)
        {
            // An instance of another subtype never equals an HttpGet, even when both hold the same
            // Leaf.
            HttpManagementRequestLeafAttributeHttpGet specific = other as HttpManagementRequestLeafAttributeHttpGet;
            if (specific != null)
            {
                return Equals(specific);
            }
            return false;
        }

        /// <summary>
        /// Packs the HttpManagementRequestLeafAttributeHttpGet structure to the specified <see cref="IEndianBinaryWriter"/> stream.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">Thrown if the stream is closed.</exception>
        /// <exception cref="System.IO.IOException">Thrown for I/O errors on the stream.</exception>
        ///
        /// <param name="writer">Stream to write to</param>
        ///
        /// <seealso cref="Selvorio.MetaStructure.Framework.IPackableType"/>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Wire order is leaf, TimeOut, 16-bit big-endian length, then the Url bytes. For
            // example, TimeOut 5 with Url {0x61, 0x62} packs as 00 05 00 02 61 62.
            base.Pack(writer);
            writer.Write(TimeOut);
            writer.Write(UrlLength);
            for (int i = 0; i < Url.Count; i++)
            {
                writer.Write(Url[i]);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        ///
        /// <returns>
        /// Clone of this instance.
        /// </returns>
        public HttpManagementRequestLeafAttributeHttpGet CloneSpecific()
        {
            // Leaf needs no copy: the constructor already sets it to HttpGet, and the setter
            // allows no other value.
            HttpManagementRequestLeafAttributeHttpGet instance = new HttpManagementRequestLeafAttributeHttpGet();
            instance.TimeOut = TimeOut;
            instance.Url = Url.Clone();
            return instance;
        }

        /// <summary>
        /// Gets the byte length of the specific fields.
        /// </summary>
        /// <returns>
        /// The length.
        /// </returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1;  // TimeOut
            // UrlLength is always two bytes on the wire, whatever the count.
            length += 2;  // UrlLength
            {
                // Url is a variable length field and must be counted individually
                length += Url.Count;  // Url
            }

            return length;
        }

        #region Implementation of IHasByteLength

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion

        /// <summary>
        /// Writes the description to string builder.
        /// </summary>
        ///
        /// <param name="builder">The builder.</param>
        /// <param name="indent">The indent.</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Time Out", TimeOut, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("URL Length", UrlLength, builder, indent, FieldDisplayMode.Default);
            PrintableBase.PrintField("URL", Url, builder, indent, FieldDisplayMode.Default);
        }

        /// <summary>
        /// Unpacks the classified fields. This is implemented in derived classes.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The <see cref="ValidatedUnpackResult"/> which contains any errors encountered upacking this structure</returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            try
            {
                TimeOut = reader.ReadByte();
            }
            catch (Exception x)
            {
                unpacker.HandleException(x, "TimeOut", reader.BaseStream);
            }

            // Stays 0 if the length cannot be read, so Url ends up empty and no more bytes are
            // consumed.
            ushort urlLength = 0;

            try
            {
                urlLength = reader.ReadUInt16();
            }
            catch (Exception x)
            {
                unpacker.HandleException(x, "UrlLength", reader.BaseStream);
            }
            
            try
            {
                // Cleared first so that unpacking again into the same instance replaces the URL
                // instead of appending to it.
                Url.Clear();
                // On a short stream the loop stops at the failing read. Url keeps the bytes read
                // so far, and the error is recorded under "Url".
                while (Url.Count < urlLength)
                {
                    byte value = reader.ReadByte();
                    Url.Add(value);
                }
            }
            catch (Exception x)
            {
                unpacker.HandleException(x, "Url", reader.BaseStream);
            }

            return unpacker.Result;
        }

        #region Implementation of ICloneable

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// 
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        

        #endregion
    }
}
