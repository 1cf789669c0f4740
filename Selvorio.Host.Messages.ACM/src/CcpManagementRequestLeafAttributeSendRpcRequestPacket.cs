using System;
using System.Linq;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class _CcpManagementRequestLeafAttributeSendRpcRequestPacket_Descriptor : StructureDescriptor<CcpManagementRequestLeafAttributeSendRpcRequestPacket>
    {
        public _CcpManagementRequestLeafAttributeSendRpcRequestPacket_Descriptor()
            : base("CcpManagementRequestLeafAttributeSendRpcRequestPacket", "CCP Management Request Leaf Attribute Send RPC request Packet", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new CcpManagementRequestLeafAttributeSendRpcRequestPacket_SequenceIdFieldDescriptor(),
                new CcpManagementRequestLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor(),
                new CcpManagementRequestLeafAttributeSendRpcRequestPacket_MessageFieldDescriptor()
            };
        }
    }


    /// <summary>
    /// Sequence Id of Request
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendRpcRequestPacket_SequenceIdFieldDescriptor  
        : FieldDescriptor<uint, CcpManagementRequestLeafAttributeSendRpcRequestPacket>
    {
        public CcpManagementRequestLeafAttributeSendRpcRequestPacket_SequenceIdFieldDescriptor()
            : base("SequenceId", "Sequence Id", "")
        {
        }
        public override uint GetValue(CcpManagementRequestLeafAttributeSendRpcRequestPacket structure)
        {
            return structure.SequenceId;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendRpcRequestPacket structure, uint value)
        {
            structure.SequenceId = value;
        }
    }

    /// <summary>
    /// Message Len
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor  
        : FieldDescriptor<uint, CcpManagementRequestLeafAttributeSendRpcRequestPacket>
    {
        public CcpManagementRequestLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor()
            : base("MessageLen", "Message Len", "")
        {
        }
        public override bool CanSetValue { get { return false; } }
        public override uint GetValue(CcpManagementRequestLeafAttributeSendRpcRequestPacket structure)
        {
            return structure.MessageLen;
        }
    }

    /// <summary>
    /// __br__Message
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendRpcRequestPacket_MessageFieldDescriptor  
        : FieldDescriptor<IList<byte>, CcpManagementRequestLeafAttributeSendRpcRequestPacket>
    {
        public CcpManagementRequestLeafAttributeSendRpcRequestPacket_MessageFieldDescriptor()
            : base("Message", "Message", "")
        {
        }
        /// <summary>
        /// Gets descriptor for List Field
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, new CcpManagementRequestLeafAttributeSendRpcRequestPacket_MessageLenFieldDescriptor(), null);
        }
        
        public override IList<byte> GetValue(CcpManagementRequestLeafAttributeSendRpcRequestPacket structure)
        {
            return structure.Message;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendRpcRequestPacket structure, IList<byte> value)
        {
            structure.Message = value;
        }
    }

    /// <summary>
    /// __br__Sequence Id of Request __br__Message
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    public class CcpManagementRequestLeafAttributeSendRpcRequestPacket 
        : CcpManagementRequestLeafAttribute, IEquatable<CcpManagementRequestLeafAttributeSendRpcRequestPacket>, IHasByteLength
    {
        uint sequenceId;
        IList<byte> message;
        public CcpManagementRequestLeafAttributeSendRpcRequestPacket()
        {
            this.sequenceId = 0;
            this.message = new BoundedList<byte>();
            
            base.Leaf = CcpManagementLeaf.SendRpcRequestPacket;
        }

        public CcpManagementRequestLeafAttributeSendRpcRequestPacket(uint sequenceId, IEnumerable<byte> message)
            :this ()
        {
            this.SequenceId = sequenceId;
            this.Message.AddRange(message);
        }

        public CcpManagementRequestLeafAttributeSendRpcRequestPacket(uint sequenceId, params byte[] message)            
            : this()
        {
            this.SequenceId = sequenceId;
            this.Message.AddRange(message);
        }

        public uint SequenceId
        {
            get { return sequenceId; }
            set 
            { 
                if (SequenceId == value)
                    return;               
                this.sequenceId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SequenceId")); 
            }
        }

        public uint MessageLen
        {
            get 
            {
                return (uint)this.Message.Count;
            }
        }
        
        public IList<byte> Message
        {
            get { return message; }
            set 
            {
                if (ReferenceEquals (value, this.Message))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.message = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Message")); 
            }
		}

        public override CcpManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set 
            { 
                if (value != CcpManagementLeaf.SendRpcRequestPacket)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendRpcRequestPacket");
            }
        }
        #region IEquatable<_TYPE_>

        public virtual bool Equals(CcpManagementRequestLeafAttributeSendRpcRequestPacket other)
        {
            if (other == null)
                return false;
            return 
                 base.Equals(other) && 
                 SequenceId.Equals(other.SequenceId) && 
                 Message.SequenceEqual(other.Message);
        }

        #endregion

        #region CcpManagementRequestLeafAttribute overrides
        public override bool Equals(CcpManagementRequestLeafAttribute other)
        {
            if (other != null && typeof(CcpManagementRequestLeafAttributeSendRpcRequestPacket).IsAssignableFrom(other.GetType()))
                return this.Equals((CcpManagementRequestLeafAttributeSendRpcRequestPacket)other);
            else 
                return false;
        }        
        #endregion


        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.SequenceId);
            writer.Write(this.MessageLen);

            for (int count = 0; count < this.Message.Count; count++)
            {                    
                writer.Write(this.Message[count]);
            }
        }

        public  CcpManagementRequestLeafAttributeSendRpcRequestPacket CloneSpecific()
        {
            CcpManagementRequestLeafAttributeSendRpcRequestPacket result = new CcpManagementRequestLeafAttributeSendRpcRequestPacket();
            result.SequenceId = this.SequenceId;
            result.Message = this.Message.Clone();
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            byteCount += 4;
            byteCount += 4;
            byteCount += this.Message.Count;
            return byteCount;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Sequence Id", this.SequenceId, builder, indent, FieldDisplayMode.Default);
            PrintField("Message Len", this.MessageLen, builder, indent, FieldDisplayMode.Default);
            PrintField("Message", this.Message, builder, indent, FieldDisplayMode.Default);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            
            try
            {
                this.SequenceId = reader.ReadUInt32();
            }
            catch (System.Exception exception)
            {
                unpacker.HandleException(exception, "SequenceId", reader.BaseStream);
            }
            uint messageLen = 0;

            try
            {
                messageLen = reader.ReadUInt32();
            }
            catch (System.Exception exception)
            {
                unpacker.HandleException(exception, "MessageLen", reader.BaseStream);
            }
          
            try
            {
                this.Message.Clear();
                while (this.Message.Count < messageLen)
                {
                    byte localMessage = reader.ReadByte();
                    this.Message.Add(localMessage);
                }
            }
            catch (System.Exception exception)
            {
                unpacker.HandleException(exception, "Message", reader.BaseStream);
            }
         
            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }


    }
}
