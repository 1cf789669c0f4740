using System;
using System.Linq;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class _CcpManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<CcpManagementResponseLeafAttribute, CcpManagementLeaf>, ICanGetSubStructurees
    {
        public _CcpManagementResponseLeafAttribute_Descriptor()
            : base("CcpManagementResponseLeafAttribute", "CCP Management Response Leaf Attribute", "", null, new CcpManagementResponseLeafAttribute_LeafFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new CcpManagementResponseLeafAttribute_LeafFieldDescriptor()
            };
        }

        public override IEnumerable<SubStructureDescriptor<CcpManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<CcpManagementLeaf>[]
            {
            new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementResponseLeafAttributeDefault)) ,
            new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementResponseLeafAttributeSendPublishPacket), CcpManagementLeaf.SendPublishPacket) ,
            new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementResponseLeafAttributeSendRpcRequestPacket), CcpManagementLeaf.SendRpcRequestPacket) ,
            new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementResponseLeafAttributeCcpClientStart), CcpManagementLeaf.CcpClientStart) 
            };
        
        }
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures() { return this.GetSubStructures(); }
    }


    /// <summary>
    /// Leaf
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    internal class CcpManagementResponseLeafAttribute_LeafFieldDescriptor  
        : FieldDescriptor<CcpManagementLeaf, CcpManagementResponseLeafAttribute>
    {
        public CcpManagementResponseLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        public override CcpManagementLeaf GetValue(CcpManagementResponseLeafAttribute structure)
        {
            return structure.Leaf;
        }
        public override void SetValue(CcpManagementResponseLeafAttribute structure, CcpManagementLeaf value)
        {
            structure.Leaf = value;
        }
    }

    /// <summary>
    /// Leaf
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    public abstract class CcpManagementResponseLeafAttribute 
        : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<CcpManagementResponseLeafAttribute>
    {
        CcpManagementLeaf leaf;
        public CcpManagementResponseLeafAttribute()
        {
            this.leaf = 0;
        }


        public virtual CcpManagementLeaf Leaf
        {
            get { return leaf; }
            set 
            { 
                if (Leaf == value)
                    return;               
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf")); 
            }
        }
        #region PackableNotifyBase

        protected override Endianness GetEndianness()
        {
            return Endianness.Network;
        }
        #endregion

        #region IEquatable<_TYPE_>

        public virtual bool Equals(CcpManagementResponseLeafAttribute other)
        {
            if (other == null)
                return false;
            return 
                 this.Leaf.Equals(other.Leaf);
        }

        #endregion


        #region IBytePackable
        public override       void         Pack           (IEndianBinaryWriter writer)
        {
            writer.Write      (((byte)this.Leaf));
        }


        /// <summary>
        /// Unpack frame from the reader
        /// </summary>
        public override       ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);            
            result.Append(this.UnpackClassifiedFields(reader));            
            return result;
        }


        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            
            try
            {
                this.Leaf = (CcpManagementLeaf)reader.ReadByte();
            }
            catch (System.Exception exception)
            {
                unpacker.HandleException(exception, "Leaf", reader.BaseStream);
            }
         
            return unpacker.Result;
        }

        public static CcpManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {          
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            CcpManagementLeaf leaf = 0;
            
            try
            {
                leaf = (CcpManagementLeaf)reader.ReadByte();
            }
            catch (System.Exception exception)
            {
                unpacker.HandleException(exception, "Leaf", reader.BaseStream);
            }
         
            try
            {
                          if (leaf == (CcpManagementLeaf.SendPublishPacket))
                        {
                            CcpManagementResponseLeafAttributeSendPublishPacket newStructure = new CcpManagementResponseLeafAttributeSendPublishPacket();
                            newStructure.Leaf = leaf;
                            unpacker.Result.Append(newStructure.UnpackClassifiedFields(reader));
                            return newStructure;   
                        }
     else                        if (leaf == (CcpManagementLeaf.SendRpcRequestPacket))
                        {
                            CcpManagementResponseLeafAttributeSendRpcRequestPacket newStructure = new CcpManagementResponseLeafAttributeSendRpcRequestPacket();
                            newStructure.Leaf = leaf;
                            unpacker.Result.Append(newStructure.UnpackClassifiedFields(reader));
                            return newStructure;   
                        }
     else                        if (leaf == (CcpManagementLeaf.CcpClientStart))
                        {
                            CcpManagementResponseLeafAttributeCcpClientStart newStructure = new CcpManagementResponseLeafAttributeCcpClientStart();
                            newStructure.Leaf = leaf;
                            unpacker.Result.Append(newStructure.UnpackClassifiedFields(reader));
                            return newStructure;   
                        }
    else
                {        
                    CcpManagementResponseLeafAttributeDefault newResult = new CcpManagementResponseLeafAttributeDefault();
                    newResult.Leaf = leaf;
                    unpacker.Result.Append(newResult.UnpackClassifiedFields(reader));
                    return newResult;
                }
            }
            finally 
            {
                unpacker.Result.ThrowExceptionIfError();
            }
        }
        #endregion
        #region IGetDescription
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Default);
        }
        #endregion

        #region IHasByteLength

        protected int GetCommonByteLength()
        {
            int byteCount = 0;
            byteCount += 1; // Leaf
            return byteCount;
        }

        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength(); 
        }

        protected abstract int GetSpecificByteLength();
        #endregion




        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        public abstract object Clone();
    }
}
