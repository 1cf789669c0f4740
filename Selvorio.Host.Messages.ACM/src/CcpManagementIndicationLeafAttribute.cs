using Selvorio.MetaStructure.Framework;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// 报文帧类型
    /// </summary>
    public abstract class CcpManagementIndicationLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<CcpManagementIndicationLeafAttribute>
    {
        /// <summary>
        /// The leaf code is shared by every indication frame. It is the single leading byte that
        /// StaticUnpack uses to choose the concrete subtype.
        /// </summary>
        private CcpManagementLeaf leaf;

        /// <summary>
        /// Initializes a new instance of the <see cref="CcpManagementIndicationLeafAttribute" /> class.
        /// </summary>
        public CcpManagementIndicationLeafAttribute()
        {
            // ReceivePublishPacketIndication is also the value StaticUnpack falls back to when the
            // code byte cannot be read.
            this.leaf = CcpManagementLeaf.ReceivePublishPacketIndication;
        }

        public virtual CcpManagementLeaf Leaf
        {
            get 
            {
                return this.leaf;
            }
            set 
            {
                // No null check is needed because the value is an enum. Reassigning the current
                // code raises no PropertyChanged.
                if (this.Leaf == value)
                {
                    // Ignore because value is not being changed.
                    return;
                }
                this.leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        #region PackingUtility Related Methods

        /// <summary>
        /// Gets the <see cref="Endianness" /> type of the object.
        /// </summary>
        /// <returns>One of <see cref="Endianness.Big"/> or <see cref="Endianness.Little"/>.</returns>
        protected override Endianness GetEndianness()
        {
            // Returns the Endianness member whose value is zero. A subtype gets that byte order
            // unless it overrides this method.
            return default(Endianness);
        }

        #endregion PackingUtility Related Methods

        #region IEquatable<CcpManagementIndicationLeafAttribute> implementation

        /// <summary>
        /// Indicates whether the current <see cref="CcpManagementIndicationLeafAttribute" /> is equal
        /// to another <see cref="CcpManagementIndicationLeafAttribute" /> object.
        /// </summary>
        /// <param name="other">A <see cref="CcpManagementIndicationLeafAttribute" /> object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public virtual bool Equals(CcpManagementIndicationLeafAttribute other)
        {
            if (other == null)
            {
                return false;
            }
            // Only the leaf code is compared, so two different subtypes carrying the same code
            // compare equal here unless a subtype overrides this method.
            return (this.Leaf.Equals(other.Leaf));
        }

        #endregion IEquatable<CcpManagementIndicationLeafAttribute> implementation

        #region IPackable Implementation

        /// <summary>
        /// Packs the message into an <see cref="IEndianBinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="IEndianBinaryWriter" /> to pack the message into.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The code is written as a single byte, so a leaf value above 255 would be cut down by
            // the cast.
            writer.Write((Byte)this.Leaf);
        } // end Pack

        /// <summary>
        /// Unpacks an object from an <see cref="IEndianBinaryReader" />, validating data.
        /// </summary>
        /// <param name="reader">An <see cref="IEndianBinaryReader" /> to unpack from.</param>
        /// <returns>A new object filled with values from the <see cref="IEndianBinaryReader" />.</returns>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // The code byte is read first, then the subtype's own fields. Errors from both steps
            // are merged into one result instead of being thrown.
            ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        } // end ValidatedUnpack

        #endregion IPackable Implementation

        #region IUnpackable Members

        /// <summary>
        /// Unpacks the fields which are always present in this class.
        /// </summary>
        /// <param name="reader">An <see cref="IEndianBinaryReader" /> to unpack from.</param>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var result = new PackableBase.Unpacker();
             
            try
            {
                // Any byte is accepted, including values that match no named CcpManagementLeaf
                // member.
                this.Leaf = (CcpManagementLeaf)reader.ReadByte();
            }
            catch (Exception e)
            {
                result.HandleException(e, "Leaf", reader.BaseStream);
            }

            return result.Result;
        } // end UnpackCommonFields
        
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);        
        #endregion IUnpackable Members
       
        /// <summary>
        /// Unpacks an object from an <see cref="IEndianBinaryReader" /> and creates a new <see cref="CcpManagementIndicationLeafAttribute" /> object.
        /// </summary>
        /// <param name="reader">An <see cref="IEndianBinaryReader" /> to unpack from.</param>
        /// <returns>A new <see cref="CcpManagementIndicationLeafAttribute" /> object filled with values from the <see cref="IEndianBinaryReader" />.</returns>
        public static CcpManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            var result = new PackableBase.Unpacker();
             
            // This fallback is used if the code byte cannot be read. The read error is still
            // recorded, and the finally block then throws it.
            CcpManagementLeaf temp_Leaf = CcpManagementLeaf.ReceivePublishPacketIndication;

            try
            {
                temp_Leaf = (CcpManagementLeaf)reader.ReadByte();
            }
            catch (Exception e)
            {
                result.HandleException(e, "Leaf", reader.BaseStream);
            }
            try
            {
    	        // Each known code creates its own subtype and reads the rest of the frame from the
    	        // same reader.
    	        if (temp_Leaf == CcpManagementLeaf.ReceivePublishPacketIndication)
    	        {
    	            CcpManagementIndicationLeafAttributeReceivePublishPacketIndication concreteResult = new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication();
    	            concreteResult.Leaf = temp_Leaf;
    	            result.Result.Append(concreteResult.UnpackClassifiedFields(reader));
    	            return concreteResult;
    	        }
                if (temp_Leaf == CcpManagementLeaf.ReceiveRrpcRequestIndication)
    	        {
    	            CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication concreteResult = new CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication();
    	            concreteResult.Leaf = temp_Leaf;
    	            result.Result.Append(concreteResult.UnpackClassifiedFields(reader));
    	            return concreteResult;
    	        }
                if (temp_Leaf == CcpManagementLeaf.AliyunConnectionStatusIndication)
    	        {
    	            CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication concreteResult = new CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication();
    	            concreteResult.Leaf = temp_Leaf;
    	            result.Result.Append(concreteResult.UnpackClassifiedFields(reader));
    	            return concreteResult;
    	        }
	
		        // Any other code yields the Default subtype carrying the raw value, so unknown
		        // codes still unpack. A new code needs its own branch above this point, or it
		        // lands here.
		        CcpManagementIndicationLeafAttributeDefault reservedResult = new CcpManagementIndicationLeafAttributeDefault();
		        reservedResult.Leaf = temp_Leaf;
		        result.Result.Append(reservedResult.UnpackClassifiedFields(reader));
		        return reservedResult;
            }
            finally
            {
                // This also runs after each return statement. Any error recorded for the code byte
                // or the subtype fields becomes an exception, and the object already built is
                // never handed back.
                result.Result.ThrowExceptionIfError();
            }
        } // end StaticUnpack

        #region ICloneable Implementation

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public abstract object Clone();

        #endregion ICloneable Implementation

        #region Packing Length Related Methods

        /// <summary>
        /// Gets the serialized size of the class, including common class items.
        /// </summary>
        /// <returns>The required number of bytes.</returns>
        protected int GetCommonByteLength()
        {
            int r = 0;

            // One byte for the leaf code.
            r++;
            return r;
        }

        /// <summary>
        /// Gets the serialized size of the class, including common class items and any specific items for this instance.
        /// </summary>
        /// <returns>The required number of bytes.</returns>
        public int GetByteLength()
        {
            // For example, a subtype whose own fields take 4 bytes reports 1 + 4 = 5.
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            // Forwards to GetByteLength, so the code byte is included.
            return this.GetByteLength();
        }

        /// <summary>
        /// Gets the serialized size of the class not including common class items.
        /// </summary>
        /// <returns>The required number of bytes.</returns>
        protected abstract int GetSpecificByteLength();

        #endregion Packing Length Related Methods

        #region Object Member Related Methods

        /// <summary>
        /// Writes a description of the class instance to a <see cref="System.Text.StringBuilder" />.
        /// </summary>
        /// <param name="builder">The <see cref="System.Text.StringBuilder" /> to use for writing the description.</param>
        /// <param name="indent">Used to indent all the lines of this description.</param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            // Only the leaf code is printed at this level.
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, default(FieldDisplayMode));
        }

        #endregion Object Member Related Methods
        
    } // end class CcpManagementIndicationLeafAttribute
}
