using Selvorio.MetaStructure.Framework;
using System;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// HTTP Management Request Leaf Attribute Default Structure
    /// </summary>
    ///    /// <remarks>
    /// This structure inherits from <see cref="HttpManagementRequestLeafAttribute"/>.
    /// </remarks>
    public class HttpManagementRequestLeafAttributeDefault : HttpManagementRequestLeafAttribute, IEquatable<HttpManagementRequestLeafAttributeDefault>, IHasByteLength
    {
        /// <summary>
        /// Constructs a new instance of the <see cref="HttpManagementRequestLeafAttributeDefault"/> structure with all the fields set to their default values.
        /// </summary>
        public HttpManagementRequestLeafAttributeDefault()
        {
            // Default does not override Leaf, so any value can be assigned later. StaticUnpack
            // does this to keep an unmatched leaf byte.
            base.Leaf = HttpManagementLeaf.HttpGet;
        }

        /// <summary>
        /// Determines whether the specified <see cref="HttpManagementRequestLeafAttributeDefault" /> is equal to this instance.
        /// </summary>
        /// 
        /// <param name="other">Structure to compare with
        /// </param>
        /// 
        /// <returns>
        /// true if the specified <see cref="HttpManagementRequestLeafAttributeDefault" /> is equal to this instance; otherwise, false.
        /// </returns>
        public virtual bool Equals(HttpManagementRequestLeafAttributeDefault other)
        {
            // Delegates to the base comparison, which looks only at Leaf. Two Default instances
            // holding different leaf bytes are therefore unequal.
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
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
            // An instance of another subtype never equals a Default, even when both hold the same
            // Leaf.
            HttpManagementRequestLeafAttributeDefault specific = other as HttpManagementRequestLeafAttributeDefault;
            if (specific != null)
            {
                return Equals(specific);
            }
            return false;
        }

        /// <summary>
        /// Packs the HttpManagementRequestLeafAttributeDefault structure to the specified <see cref="IEndianBinaryWriter"/> stream.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">Thrown if the stream is closed.</exception>
        /// <exception cref="System.IO.IOException">Thrown for I/O errors on the stream.</exception>
        ///
        /// <param name="writer">Stream to write to</param>
        ///
        /// <seealso cref="Selvorio.MetaStructure.Framework.IPackableType"/>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // No fields of its own, so the packed form is the single leaf byte.
            base.Pack(writer);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        ///
        /// <returns>
        /// Clone of this instance.
        /// </returns>
        public HttpManagementRequestLeafAttributeDefault CloneSpecific()
        {
            HttpManagementRequestLeafAttributeDefault instance = new HttpManagementRequestLeafAttributeDefault();
            instance.Leaf = Leaf;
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
            // No specific fields, so GetByteLength is always 1 for this type.
            int length = 0;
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
        }

        /// <summary>
        /// Unpacks the classified fields. This is implemented in derived classes.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The <see cref="ValidatedUnpackResult"/> which contains any errors encountered upacking this structure</returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Reads nothing and returns an empty result. The stream position is left just after
            // the leaf byte.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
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
            // Returns the typed copy through the ICloneable signature.
            return CloneSpecific();
        }
        

        #endregion
    }
}
