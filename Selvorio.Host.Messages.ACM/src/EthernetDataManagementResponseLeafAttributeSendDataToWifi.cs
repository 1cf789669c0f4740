/*
 * Response attribute for the SendDataToWifi leaf, which carries one return code byte after the
 * Leaf byte. Its Leaf is fixed: the override accepts only SendDataToWifi and throws for anything
 * else. Pack writes Leaf then ReturnCode, UnpackClassifiedFields reads ReturnCode, and equality
 * needs both fields to match.
 */
namespace Selvorio.Host.Messages.ACM
{
    using System.ComponentModel;
    using System.Text;
    using System;
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    
    public class EthernetDataManagementResponseLeafAttributeSendDataToWifi : EthernetDataManagementResponseLeafAttribute, IEquatable<EthernetDataManagementResponseLeafAttributeSendDataToWifi>, IHasByteLength
    {
        /// <summary>
        /// Starts as Success until set or read from a stream.
        /// </summary>
        private AcmReturnCode returnCode;
        
        public EthernetDataManagementResponseLeafAttributeSendDataToWifi() : 
                base()
        {
            this.returnCode = AcmReturnCode.Success;
            this.Leaf = EthernetDataManagementLeaf.SendDataToWifi;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so Leaf and the default return code are
        /// set before the given code is applied.
        /// </summary>
        public EthernetDataManagementResponseLeafAttributeSendDataToWifi(AcmReturnCode returnCode) : 
                this()
        {
            this.ReturnCode = returnCode;
        }
        
  /// <summary>
  /// Raises PropertyChanged only when the value really changes.
  /// </summary>
  public AcmReturnCode ReturnCode
  {
   get
   {
    return this.returnCode;
   }
   set
   {
    if((value == this.ReturnCode))
    {
     return;
    }
    this.returnCode = value;
    this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
   }
  }

        /// <summary>
        /// The getter returns the base value, which the base constructor set to SendDataToWifi. The
        /// setter stores nothing: SendDataToWifi is accepted silently and any other value throws,
        /// so ValidatedUnpack on such an instance records a Leaf error when the stream holds
        /// another leaf byte.
        /// </summary>
        public override EthernetDataManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if((value != EthernetDataManagementLeaf.SendDataToWifi))
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendDataToWifi");
                }
            }
        }
        
        /// <summary>
        /// Equal only when Leaf and ReturnCode both match.
        /// </summary>
        public virtual bool Equals(EthernetDataManagementResponseLeafAttributeSendDataToWifi other)
        {
            if((other == null))
            {
                return false;
            }
            return (base.Equals(other) 
                        && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        /// <summary>
        /// Objects of any other subclass, Default included, are never equal to this one.
        /// </summary>
        public override bool Equals(EthernetDataManagementResponseLeafAttribute other)
        {
            if(((other != null) 
                        && typeof(EthernetDataManagementResponseLeafAttributeSendDataToWifi).IsAssignableFrom(other.GetType())))
            {
                return this.Equals(((EthernetDataManagementResponseLeafAttributeSendDataToWifi)(other)));
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Two bytes in all, for example Leaf then a return code byte.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(((byte)(this.ReturnCode)));
        }
        
        /// <summary>
        /// Leaf is not copied because every instance already has SendDataToWifi.
        /// </summary>
        public EthernetDataManagementResponseLeafAttributeSendDataToWifi CloneSpecific()
        {
            EthernetDataManagementResponseLeafAttributeSendDataToWifi ret = new EthernetDataManagementResponseLeafAttributeSendDataToWifi();
            ret.ReturnCode = this.ReturnCode;
            return ret;
        }

        /// <summary>
        /// One byte for ReturnCode, so GetByteLength returns 2.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length = (length + 1);
            return length;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent);
        }
        
        /// <summary>
        /// Reads one byte as the return code. A C# enum cast accepts any byte, including one with
        /// no named member. A failed read is recorded under "ReturnCode".
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker _unpacker = new PackableBase.Unpacker();
            try
            {
                this.ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            }
            catch(System.Exception exc)
            {
                _unpacker.HandleException(exc, "ReturnCode", reader.BaseStream);
            }
            return _unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
