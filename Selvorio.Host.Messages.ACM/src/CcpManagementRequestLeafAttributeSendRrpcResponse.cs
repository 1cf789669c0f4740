using System;
using System.Linq;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class _CcpManagementRequestLeafAttributeSendRrpcResponse_Descriptor : StructureDescriptor<CcpManagementRequestLeafAttributeSendRrpcResponse>
    {
        public _CcpManagementRequestLeafAttributeSendRrpcResponse_Descriptor()
            : base("CcpManagementRequestLeafAttributeSendRrpcResponse", "CCP Management Request Leaf Attribute Send RRPC Response", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new CcpManagementRequestLeafAttributeSendRrpcResponse_SequenceIdFieldDescriptor(),
                new CcpManagementRequestLeafAttributeSendRrpcResponse_StatusCodeFieldDescriptor(),
                new CcpManagementRequestLeafAttributeSendRrpcResponse_MessageLenFieldDescriptor(),
                new CcpManagementRequestLeafAttributeSendRrpcResponse_MessageFieldDescriptor()
            };
        }
    }


    /// <summary>
    /// Sequence Id of Request
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendRrpcResponse_SequenceIdFieldDescriptor  
        : FieldDescriptor<uint, CcpManagementRequestLeafAttributeSendRrpcResponse>
    {
        public CcpManagementRequestLeafAttributeSendRrpcResponse_SequenceIdFieldDescriptor()
            : base("SequenceId", "Sequence Id", "")
        {
        }
        public override uint GetValue(CcpManagementRequestLeafAttributeSendRrpcResponse structure)
        {
            return structure.SequenceId;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendRrpcResponse structure, uint value)
        {
            structure.SequenceId = value;
        }
    }

    /// <summary>
    /// Status Code
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendRrpcResponse_StatusCodeFieldDescriptor  
        : FieldDescriptor<CcpRrpcRespStatus, CcpManagementRequestLeafAttributeSendRrpcResponse>
    {
        public CcpManagementRequestLeafAttributeSendRrpcResponse_StatusCodeFieldDescriptor()
            : base("StatusCode", "Status Code", "")
        {
        }
        public override CcpRrpcRespStatus GetValue(CcpManagementRequestLeafAttributeSendRrpcResponse structure)
        {
            return structure.StatusCode;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendRrpcResponse structure, CcpRrpcRespStatus value)
        {
            structure.StatusCode = value;
        }
    }

    /// <summary>
    /// Message Len
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendRrpcResponse_MessageLenFieldDescriptor  
        : FieldDescriptor<uint, CcpManagementRequestLeafAttributeSendRrpcResponse>
    {
        public CcpManagementRequestLeafAttributeSendRrpcResponse_MessageLenFieldDescriptor()
            : base("MessageLen", "Message Len", "")
        {
        }
        public override bool CanSetValue { get { return false; } }
        public override uint GetValue(CcpManagementRequestLeafAttributeSendRrpcResponse structure)
        {
            return structure.MessageLen;
        }
    }

    /// <summary>
    /// __br__Message
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementRequestLeafAttributeSendRrpcResponse_MessageFieldDescriptor  
        : FieldDescriptor<IList<byte>, CcpManagementRequestLeafAttributeSendRrpcResponse>
    {
        public CcpManagementRequestLeafAttributeSendRrpcResponse_MessageFieldDescriptor()
            : base("Message", "Message", "")
        {
        }
        /// <summary>
        /// Gets descriptor for List Field
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, new CcpManagementRequestLeafAttributeSendRrpcResponse_MessageLenFieldDescriptor(), null);
        }
        
        public override IList<byte> GetValue(CcpManagementRequestLeafAttributeSendRrpcResponse structure)
        {
            return structure.Message;
        }
        public override void SetValue(CcpManagementRequestLeafAttributeSendRrpcResponse structure, IList<byte> value)
        {
            structure.Message = value;
        }
    }

    /// <summary>
    /// __br__Sequence Id of Request __br__Status Code __br__Message
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    public class CcpManagementRequestLeafAttributeSendRrpcResponse 
        : CcpManagementRequestLeafAttribute, IEquatable<CcpManagementRequestLeafAttributeSendRrpcResponse>, IHasByteLength
    {
        uint sequenceId;
        CcpRrpcRespStatus statusCode;
        IList<byte> message;
        public CcpManagementRequestLeafAttributeSendRrpcResponse()
        {
            this.sequenceId = 0;
            this.statusCode = CcpRrpcRespStatus.RESPONSE_SUCCESS;
            this.message = new BoundedList<byte>();
            
            base.Leaf = CcpManagementLeaf.SendRrpcResponse;
        }

        public CcpManagementRequestLeafAttributeSendRrpcResponse(uint sequenceId, CcpRrpcRespStatus statusCode, IEnumerable<byte> message)
            :this ()
        {
            this.SequenceId = sequenceId;
            this.StatusCode = statusCode;
            this.Message.AddRange(message);
        }

        public CcpManagementRequestLeafAttributeSendRrpcResponse(uint sequenceId, CcpRrpcRespStatus statusCode, params byte[] message)            
            : this()
        {
            this.SequenceId = sequenceId;
            this.StatusCode = statusCode;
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

        public CcpRrpcRespStatus StatusCode
        {
            get { return statusCode; }
            set 
            { 
                if (StatusCode == value)
                    return;               
                this.statusCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("StatusCode")); 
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
                if (value != CcpManagementLeaf.SendRrpcResponse)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendRrpcResponse");
            }
        }
        #region IEquatable<_TYPE_>

        public virtual bool Equals(CcpManagementRequestLeafAttributeSendRrpcResponse other)
        {
            if (other == null)
                return false;
            return 
                 base.Equals(other) && 
                 SequenceId.Equals(other.SequenceId) && 
                 StatusCode.Equals(other.StatusCode) && 
                 Message.SequenceEqual(other.Message);
        }

        #endregion

        #region CcpManagementRequestLeafAttribute overrides
        public override bool Equals(CcpManagementRequestLeafAttribute other)
        {
            if (other != null && typeof(CcpManagementRequestLeafAttributeSendRrpcResponse).IsAssignableFrom(other.GetType()))
                return this.Equals((CcpManagementRequestLeafAttributeSendRrpcResponse)other);
            else 
                return false;
        }        
        #endregion


        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.SequenceId);
            writer.Write((byte)this.StatusCode);
            writer.Write(this.MessageLen);

            for (int count = 0; count < this.Message.Count; count++)
            {                    
                writer.Write(this.Message[count]);
            }
        }

        public  CcpManagementRequestLeafAttributeSendRrpcResponse CloneSpecific()
        {
            CcpManagementRequestLeafAttributeSendRrpcResponse result = new CcpManagementRequestLeafAttributeSendRrpcResponse();
            result.SequenceId = this.SequenceId;
            result.StatusCode = this.StatusCode;
            result.Message = this.Message.Clone();
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            byteCount += 4;
            byteCount += 1;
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
            PrintField("Status Code", this.StatusCode, builder, indent, FieldDisplayMode.Default);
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
            try
            {
                this.StatusCode = (CcpRrpcRespStatus)reader.ReadByte();
            }
            catch (System.Exception exception)
            {
                unpacker.HandleException(exception, "StatusCode", reader.BaseStream);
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
