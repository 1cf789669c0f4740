using System;
using System.Linq;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// __br__Leaf value = 1__br__Return Code
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MetaStructure", "3.2.0.0")]
    public class CcpManagementResponseLeafAttributeCcpClientStart 
        : CcpManagementResponseLeafAttribute, IEquatable<CcpManagementResponseLeafAttributeCcpClientStart>, IHasByteLength
    {
        AcmReturnCode returnCode;
        public CcpManagementResponseLeafAttributeCcpClientStart()
        {
            this.returnCode = AcmReturnCode.Success;
            
            base.Leaf = CcpManagementLeaf.CcpClientStart;
        }

        public CcpManagementResponseLeafAttributeCcpClientStart(AcmReturnCode returnCode)
            : this ()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set 
            { 
                if (ReturnCode == value)
                    return;               
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode")); 
            }
        }

        public override CcpManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set 
            { 
                if (value != CcpManagementLeaf.CcpClientStart)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CcpClientStart");
            }
        }
        #region IEquatable<_TYPE_>

        public virtual bool Equals(CcpManagementResponseLeafAttributeCcpClientStart other)
        {
            if (other == null)
                return false;
            return 
                 base.Equals(other) && 
                 ReturnCode.Equals(other.ReturnCode);
        }

        #endregion

        #region CcpManagementResponseLeafAttribute overrides
        public override bool Equals(CcpManagementResponseLeafAttribute other)
        {
            if (other != null && typeof(CcpManagementResponseLeafAttributeCcpClientStart).IsAssignableFrom(other.GetType()))
                return this.Equals((CcpManagementResponseLeafAttributeCcpClientStart)other);
            else 
                return false;
        }        
        #endregion


        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
                    writer.Write((byte)this.ReturnCode);
        }

        public  CcpManagementResponseLeafAttributeCcpClientStart CloneSpecific()
        {
            CcpManagementResponseLeafAttributeCcpClientStart result = new CcpManagementResponseLeafAttributeCcpClientStart();
            result.ReturnCode = this.ReturnCode;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            byteCount += 1;
            return byteCount;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Default);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            
            try
            {
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (System.Exception exception)
            {
                unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
            }
         
            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }


    }
}
