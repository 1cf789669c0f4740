using System;
using System.Text;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM {

    /// <summary>
    /// Response to NetworkManagementMsgACM_C_CreateTcpClientSocket message.
    /// </summary>
    public class NetworkManagementResponseLeafAttributeCreateTcpClientSocket : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeCreateTcpClientSocket>, Utilities.IHasByteLength
    {
        /// <summary>
        /// The return code defaults to Success and the socket id defaults to 0.
        /// </summary>
        private AcmReturnCode returnCode;
        private byte socketId;

        #region Constructors -------------------------------------
 
        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCreateTcpClientSocket"/>.
        /// </summary>        
        public NetworkManagementResponseLeafAttributeCreateTcpClientSocket()
        {
            returnCode = AcmReturnCode.Success;
            socketId = 0;
            // The leaf goes through base because the override setter discards values.
            base.Leaf = NetworkManagementLeaf.CreateTcpClientSocket;            
        }

        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCreateTcpClientSocket"/>.
        /// </summary>        
        /// <param name="returnCode">Return code.</param>
        /// <param name="socketId">Socket id</param>
        public NetworkManagementResponseLeafAttributeCreateTcpClientSocket(AcmReturnCode returnCode, byte socketId)
            : this()
        {
            // this() runs first, so these setters raise PropertyChanged only for a code other than
            // Success or a socket id other than 0.
            ReturnCode = returnCode;
            SocketId = socketId;            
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
                if (value == this.ReturnCode)
                    return;               
                returnCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        /// <summary>
        /// Gets or sets the Socket id.
        /// </summary>
        public byte SocketId
        {
            get
            {
                return socketId;
            }
            set
            {
                // Unchanged ids return early without notifying.
                if (value == this.SocketId)
                    return;               
                socketId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SocketId"));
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
                // The matching leaf is ignored and any other throws. Constructor assignment
                // through base is the only way the leaf is set.
                if (value != NetworkManagementLeaf.CreateTcpClientSocket)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateTcpClientSocket");
            }
        }
        #endregion // NetworkManagementResponseLeafAttribute ----


        #region Operations ---------------------------------------

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCreateTcpClientSocket"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeCreateTcpClientSocket other)
        {
            if ((object)other == null)
                return false;
            // The base part, return code and socket id must all match.
            return base.Equals(other) 
                && ReturnCode.Equals(other.ReturnCode) 
                && SocketId.Equals(other.SocketId);
        }

        #region NetworkManagementResponseLeafAttribute members ---

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCreateTcpClientSocket"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            // Subclass instances are compared through the typed overload. Null and other types are
            // unequal.
            if ((object)other != null && typeof(NetworkManagementResponseLeafAttributeCreateTcpClientSocket).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeCreateTcpClientSocket)other);
            }
            return false;
        }


        /// <summary>
        /// Packs this instance into a buffer.
        /// </summary>        
        /// <param name="writer">A binary writer that is capable of packing into a buffer.</param>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // Order on the wire is base, return code byte, socket id byte. UnpackClassifiedFields
            // reads in that order, and GetSpecificByteLength counts 1 + 1.
            base.Pack(writer);
            // The enum is narrowed to one byte, so codes must fit in 0 to 255.
            writer.Write((byte)ReturnCode);
            // SocketId is already a byte and is written as is.
            writer.Write(SocketId);            

        }
        #endregion // NetworkManagementResponseLeafAttribute members



        /// <summary>
        /// Clones the instance into a new instance.
        /// </summary>
        public NetworkManagementResponseLeafAttributeCreateTcpClientSocket CloneSpecific()
        {
            // The default constructor presets the leaf, so only the two fields are copied.
            NetworkManagementResponseLeafAttributeCreateTcpClientSocket clone = new NetworkManagementResponseLeafAttributeCreateTcpClientSocket();
            clone.ReturnCode = ReturnCode;
            clone.SocketId = SocketId;            
            return clone;
        }        


        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>        
        protected override int GetSpecificByteLength()
        {
            // One byte for the return code and one for the socket id, 2 in all.
            return 1 + 1;          
        }


        /// <summary>
        /// Get byte length.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            // Only callable through IHasByteLength. It returns GetByteLength rather than the 2
            // specific bytes.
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
            // The label reads "Socket" although the property is SocketId, matching the
            // descriptor's display name.
            PrintField("Socket", SocketId, builder, indent);            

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
                // An undefined code is kept as its raw byte, since the cast is not checked.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                // After a failure here the socket id read is still attempted. The unpacker
                // collects each field's exception with its name.
                unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }
            try
            {
                // Assigning through the property raises PropertyChanged when the id read differs
                // from the current one.
                SocketId = reader.ReadByte();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "SocketId", reader.BaseStream);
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
    /// Describes structure of <see cref="NetworkManagementResponseLeafAttributeCreateTcpClientSocket"/>.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeCreateTcpClientSocket_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeCreateTcpClientSocket>
    {
        public _NetworkManagementResponseLeafAttributeCreateTcpClientSocket_Descriptor()
            : base("NetworkManagementResponseLeafAttributeCreateTcpClientSocket", "Network Management Response Leaf Attribute Create TCP Client Socket", "", null)
        {
            
        }
 
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in wire order: return code, then socket id.
            return new IFieldDescriptor[]
            {            
                new NetworkManagementResponseLeafAttributeCreateTcpClientSocket_ReturnCodeFieldDescriptor(),
                new NetworkManagementResponseLeafAttributeCreateTcpClientSocket_SocketIdFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// ReturnCode descriptor
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeCreateTcpClientSocket_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeCreateTcpClientSocket>
    {
        public NetworkManagementResponseLeafAttributeCreateTcpClientSocket_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCreateTcpClientSocket parent) { return parent.ReturnCode; }
        public override void SetValue(NetworkManagementResponseLeafAttributeCreateTcpClientSocket parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }

    /// <summary>
    /// Socket Id descriptor
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeCreateTcpClientSocket_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementResponseLeafAttributeCreateTcpClientSocket>
    {
        /// <summary>
        /// The name matches the property, while the display name "Socket" matches the description
        /// label.
        /// </summary>
        public NetworkManagementResponseLeafAttributeCreateTcpClientSocket_SocketIdFieldDescriptor() : base("SocketId", "Socket", "") { }
        public override byte GetValue(NetworkManagementResponseLeafAttributeCreateTcpClientSocket parent) { return parent.SocketId; }
        public override void SetValue(NetworkManagementResponseLeafAttributeCreateTcpClientSocket parent, byte value) { parent.SocketId = value; }
    }


}
