/*
 * Abstract base for an indication attribute whose first byte, Leaf, selects the concrete subclass.
 * Pack writes that byte and subclasses append their own fields. StaticUnpack reads the byte,
 * creates HttpManagementIndicationLeafAttributeHttpReceivePacketIndication for
 * HttpReceivePacketIndication and the Default subclass for any other value, HttpGet included, then
 * lets that object read the rest. ValidatedUnpack fills an existing instance and returns errors
 * instead of throwing. Byte length is one Leaf byte plus GetSpecificByteLength.
 */
namespace Selvorio.Host.Messages.ACM
{
    using System.ComponentModel;
    using System.Text;
    using System;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    
    public abstract class HttpManagementIndicationLeafAttribute : PackableNotifyBase, IHasByteLength, IEquatable<HttpManagementIndicationLeafAttribute>
    {
        /// <summary>
        /// Backing field for Leaf; the constructor starts it at HttpGet.
        /// </summary>
        private HttpManagementLeaf leaf;
        
        public HttpManagementIndicationLeafAttribute() : 
                base()
        {
     this.leaf = HttpManagementLeaf.HttpGet;
    }
        
  /// <summary>
  /// The setter raises PropertyChanged only on a real change, comparing through the virtual getter.
  /// </summary>
  public virtual HttpManagementLeaf Leaf
  {
   get
   {
    return this.leaf;
   }
   set
   {
    if((value == this.Leaf))
    {
     return;
    }
    this.leaf = value;
    this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
   }
  }

        protected override Endianness GetEndianness()
        {
            return Utilities.Endianness.BigEndian;
        }
        
        /// <summary>
        /// Compares Leaf only; subclasses add a type check and their own fields.
        /// </summary>
        public virtual bool Equals(HttpManagementIndicationLeafAttribute other)
        {
            if((other == null))
            {
                return false;
            }
            return this.Leaf.Equals(other.Leaf);
        }
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            writer.Write(((byte)(this.Leaf)));
        }
        
        /// <summary>
        /// Reads Leaf, then the subclass fields, into this instance and merges both results.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            ValidatedUnpackResult ret = this.UnpackCommonFields(ref reader);
            ret.Append(this.UnpackClassifiedFields(reader));
            return ret;
        }
        
        /// <summary>
        /// A failed read or a throwing setter is recorded under "Leaf" rather than propagated.
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _unpacker = new PackableBase.Unpacker();
            try
            {
                this.Leaf = ((HttpManagementLeaf)(reader.ReadByte()));
            }
            catch(System.Exception exc)
            {
                _unpacker.HandleException(exc, "Leaf", reader.BaseStream);
            }
            return _unpacker.Result;
        }
        
        /// <summary>
        /// If the classifier read fails, _classifier stays HttpGet, so the Default branch runs,
        /// reads nothing further, and the finally block then throws.
        /// </summary>
        public static HttpManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _unpacker = new PackableBase.Unpacker();
            HttpManagementLeaf _classifier = HttpManagementLeaf.HttpGet;
            try
            {
                _classifier = ((HttpManagementLeaf)(reader.ReadByte()));
            }
            catch(System.Exception exc)
            {
                _unpacker.HandleException(exc, "Leaf", reader.BaseStream);
            }
            try
            {
                // Only HttpReceivePacketIndication has its own type; every other byte becomes a
                // Default object that keeps the value read.
                if((_classifier == HttpManagementLeaf.HttpReceivePacketIndication))
                {
                    HttpManagementIndicationLeafAttributeHttpReceivePacketIndication _obj = new HttpManagementIndicationLeafAttributeHttpReceivePacketIndication();
                    _obj.Leaf = _classifier;
                    _unpacker.Result.Append(_obj.UnpackClassifiedFields(reader));
                    return _obj;
                }
                else
                {
                    HttpManagementIndicationLeafAttributeDefault _obj = new HttpManagementIndicationLeafAttributeDefault();
                    _obj.Leaf = _classifier;
                    _unpacker.Result.Append(_obj.UnpackClassifiedFields(reader));
                    return _obj;
                }
            }
            finally
            {
                // Runs before the return completes, so any recorded error becomes an exception and
                // no object is returned.
                _unpacker.Result.ThrowExceptionIfError();
            }
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent);
        }
        
        /// <summary>
        /// One byte for Leaf; a Default object totals 1 + 0 = 1 byte.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length = (length + 1);
            return length;
        }
        
        public int GetByteLength()
        {
            return (this.GetCommonByteLength() + this.GetSpecificByteLength());
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        /// <summary>
        /// Reads whatever follows Leaf; used by both StaticUnpack and ValidatedUnpack.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();
    }
}
