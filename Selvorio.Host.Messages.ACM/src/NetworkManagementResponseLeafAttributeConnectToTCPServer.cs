using System;
using System.Text;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM {

    /// <summary>
    /// Response to C_ConnectToTcpServer message.
    /// </summary>
    public class NetworkManagementResponseLeafAttributeConnectToTcpServer : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeConnectToTcpServer>, Utilities.IHasByteLength
    {
        /// <summary>
        /// The return code is the whole payload of this response and starts as Success.
        /// </summary>
        private AcmReturnCode returnCode;

        #region Constructors -------------------------------------
 
        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeConnectToTcpServer"/>.
        /// </summary>        
        public NetworkManagementResponseLeafAttributeConnectToTcpServer()
        {
            returnCode = AcmReturnCode.Success;
            // The base setter is used because assigning through the override would validate but
            // store nothing.
            base.Leaf = NetworkManagementLeaf.ConnectToTcpServer;            
        }

        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeConnectToTcpServer"/>.
        /// </summary>        
        /// <param name="returnCode">Return code.</param>
        public NetworkManagementResponseLeafAttributeConnectToTcpServer(AcmReturnCode returnCode)
            : this()
        {
            // Since this() set Success already, PropertyChanged fires only for a different code.
            ReturnCode = returnCode;            
        }
        #endregion // Constructors -------------------------------


        #region Properties ---------------------------------------

        /// <summary>
        /// Gets or sets the Return Code.
        /// </summary>
        public AcmReturnCode ReturnCode
        {
            get
            {
                return returnCode;
            }
            set
            {
                // The early return keeps PropertyChanged limited to actual changes.
                if (value == this.ReturnCode)
                    return;               
                returnCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        #endregion  // Properties --------------------------------


        #region NetworkManagementResponseLeafAttribute members ---

        /// <summary>
        /// Gets or sets the attribute's leaf.
        /// </summary>
        public override NetworkManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Only ConnectToTcpServer passes, and even then nothing is written. Other leaves
                // throw, so the type and its leaf cannot diverge.
                if (value != NetworkManagementLeaf.ConnectToTcpServer)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ConnectToTcpServer");
            }
        }
        #endregion // NetworkManagementResponseLeafAttribute ----


        #region Operations ---------------------------------------

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeConnectToTcpServer"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeConnectToTcpServer other)
        {
            if ((object)other == null)
                return false;
            // The base comparison runs before the single field of this type.
            return base.Equals(other) 
                && ReturnCode.Equals(other.ReturnCode);
        }

        #region NetworkManagementResponseLeafAttribute members ---

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeConnectToTcpServer"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            // The type test admits subclasses. Null or an unrelated attribute returns false.
            if ((object)other != null && typeof(NetworkManagementResponseLeafAttributeConnectToTcpServer).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeConnectToTcpServer)other);
            }
            return false;
        }


        /// <summary>
        /// Packs this instance into a buffer.
        /// </summary>        
        /// <param name="writer">A binary writer that is capable of packing into a buffer.</param>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // The layout is the base part followed by one return code byte. UnpackClassifiedFields
            // and GetSpecificByteLength must agree with it.
            base.Pack(writer);
            // One byte per code, so values above 255 cannot be represented.
            writer.Write((byte)ReturnCode);            

        }
        #endregion // NetworkManagementResponseLeafAttribute members



        /// <summary>
        /// Clones the instance into a new instance.
        /// </summary>
        public NetworkManagementResponseLeafAttributeConnectToTcpServer CloneSpecific()
        {
            // Construction sets the leaf, so the clone needs only the return code copied.
            NetworkManagementResponseLeafAttributeConnectToTcpServer clone = new NetworkManagementResponseLeafAttributeConnectToTcpServer();
            clone.ReturnCode = ReturnCode;            
            return clone;
        }        


        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>        
        protected override int GetSpecificByteLength()
        {
            // The 1 is the return code byte that Pack writes after the base part.
            return 1;          
        }


        /// <summary>
        /// Get byte length.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            // Visible only through the IHasByteLength interface. It forwards to GetByteLength.
            return GetByteLength();
        }

        /// <summary>
        /// Writes description of this instance, to a string builder, including prefix indentation.
        /// </summary>        
        /// <param name="builder">A string builder to write the description to.</param>
        /// <param name="indent">A prefix indentation.</param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Return Code", ReturnCode, builder, indent);            

        }

        /// <summary>
        /// Unpacks information for specific classified message.
        /// </summary>        
        /// <param name="reader">A binary reader that can read bytes in msg byte order from a serial stream.</param>        
        protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
                // The raw byte becomes an AcmReturnCode unchecked, so undefined codes survive as
                // numbers.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                // The unpacker takes the exception, field name and stream, and its Result carries
                // the outcome back to the caller.
                unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }


        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion  // Operations -------------------------------

    }

    /// <summary>
    /// Describes structure of <see cref="NetworkManagementResponseLeafAttributeConnectToTcpServer"/>.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeConnectToTcpServer_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeConnectToTcpServer>
    {
        public _NetworkManagementResponseLeafAttributeConnectToTcpServer_Descriptor()
            : base("NetworkManagementResponseLeafAttributeConnectToTcpServer", "Network Management Response Leaf Attribute Connect To TCP Server", "", null)
        {
            
        }
 
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {            
                new NetworkManagementResponseLeafAttributeConnectToTcpServer_ReturnCodeFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// ReturnCode descriptor
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeConnectToTcpServer_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeConnectToTcpServer>
    {
        public NetworkManagementResponseLeafAttributeConnectToTcpServer_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeConnectToTcpServer parent) { return parent.ReturnCode; }
        public override void SetValue(NetworkManagementResponseLeafAttributeConnectToTcpServer parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }


}
