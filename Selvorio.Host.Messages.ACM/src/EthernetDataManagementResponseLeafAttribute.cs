/*
 * Abstract base for a response attribute whose first byte, Leaf, selects the concrete subclass.
 * Pack writes that byte and subclasses append their own fields after it. StaticUnpack reads the
 * byte, creates EthernetDataManagementResponseLeafAttributeSendDataToWifi for SendDataToWifi and
 * the Default subclass for every other value, then lets that object read its own fields.
 * ValidatedUnpack instead fills an existing instance and returns the collected errors without
 * throwing. Byte length is one byte for Leaf plus whatever GetSpecificByteLength adds.
 */
namespace Selvorio.Host.Messages.ACM
{
    using System.ComponentModel;
    using System.Text;
    using System;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    
    public abstract class EthernetDataManagementResponseLeafAttribute : PackableNotifyBase, IHasByteLength, IEquatable<EthernetDataManagementResponseLeafAttribute>
    {
        /// <summary>
        /// Backing field for Leaf; the constructor sets it to SendDataToWifi, so a new instance of
        /// any subclass starts with that value.
        /// </summary>
        private EthernetDataManagementLeaf leaf;
        
        public EthernetDataManagementResponseLeafAttribute() : 
                base()
        {
     this.leaf = EthernetDataManagementLeaf.SendDataToWifi;
    }
        
  /// <summary>
  /// The setter raises PropertyChanged only when the value really changes, and compares through the
  /// virtual getter so subclass overrides are respected.
  /// </summary>
  public virtual EthernetDataManagementLeaf Leaf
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
        /// Compares Leaf only; subclasses override this to add a type check and compare their own
        /// fields.
        /// </summary>
        public virtual bool Equals(EthernetDataManagementResponseLeafAttribute other)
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
        /// Reads Leaf and then the subclass fields into this instance, merging both results so one
        /// bad field does not stop the other from being reported.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            ValidatedUnpackResult ret = this.UnpackCommonFields(ref reader);
            ret.Append(this.UnpackClassifiedFields(reader));
            return ret;
        }
        
        /// <summary>
        /// A failed read or a throwing Leaf setter is caught and recorded under the name "Leaf"
        /// with the stream, instead of propagating.
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _unpacker = new PackableBase.Unpacker();
            try
            {
                this.Leaf = ((EthernetDataManagementLeaf)(reader.ReadByte()));
            }
            catch(System.Exception exc)
            {
                _unpacker.HandleException(exc, "Leaf", reader.BaseStream);
            }
            return _unpacker.Result;
        }
        
        /// <summary>
        /// If reading the classifier byte fails, _classifier keeps SendDataToWifi, so that branch
        /// still runs and tries to read its field before the error is thrown.
        /// </summary>
        public static EthernetDataManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _unpacker = new PackableBase.Unpacker();
            EthernetDataManagementLeaf _classifier = EthernetDataManagementLeaf.SendDataToWifi;
            try
            {
                _classifier = ((EthernetDataManagementLeaf)(reader.ReadByte()));
            }
            catch(System.Exception exc)
            {
                _unpacker.HandleException(exc, "Leaf", reader.BaseStream);
            }
            try
            {
                // Only SendDataToWifi has its own type; any other byte becomes a Default object
                // that keeps the raw Leaf value it read.
                if((_classifier == EthernetDataManagementLeaf.SendDataToWifi))
                {
                    EthernetDataManagementResponseLeafAttributeSendDataToWifi _obj = new EthernetDataManagementResponseLeafAttributeSendDataToWifi();
                    _obj.Leaf = _classifier;
                    _unpacker.Result.Append(_obj.UnpackClassifiedFields(reader));
                    return _obj;
                }
                else
                {
                    EthernetDataManagementResponseLeafAttributeDefault _obj = new EthernetDataManagementResponseLeafAttributeDefault();
                    _obj.Leaf = _classifier;
                    _unpacker.Result.Append(_obj.UnpackClassifiedFields(reader));
                    return _obj;
                }
            }
            finally
            {
                // Runs before either return completes, so any error recorded while reading Leaf or
                // the subclass fields turns into an exception and no object is returned.
                _unpacker.Result.ThrowExceptionIfError();
            }
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent);
        }
        
        /// <summary>
        /// Always one byte, the Leaf; for example a SendDataToWifi object totals 1 + 1 = 2 bytes
        /// and a Default object 1 + 0 = 1.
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
        /// Called after Leaf is read, both by StaticUnpack and by ValidatedUnpack, to read whatever
        /// follows the Leaf byte.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();
    }
}
