using System;
using System.Text;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM {

    /// <summary>
    /// Response to the create TCP client SSL socket message.
    /// </summary>
    public class NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket>, Utilities.IHasByteLength
    {
        /// <summary>
        /// Same layout as the plain TCP client socket response: a return code and a socket id.
        /// </summary>
        private AcmReturnCode returnCode;
        private byte socketId;

        #region Constructors -------------------------------------
 
        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket"/>.
        /// </summary>        
        public NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket()
        {
            returnCode = AcmReturnCode.Success;
            socketId = 0;
            // Set through base, since the override setter only checks the value and keeps nothing.
            base.Leaf = NetworkManagementLeaf.CreateTCPClientSSLSocket;            
        }

        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket"/>.
        /// </summary>        
        /// <param name="returnCode">Return code.</param>
        /// <param name="socketId">Socket id.</param>
        public NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket(AcmReturnCode returnCode, byte socketId)
            : this()
        {
            // Defaults are in place from this(), so only values other than Success and 0 raise
            // PropertyChanged.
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
        /// Gets or sets the Socket Id.
        /// </summary>
        public byte SocketId
        {
            get
            {
                return socketId;
            }
            set
            {
                // The same id returns early with no notification.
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
                // CreateTCPClientSSLSocket is tolerated without storing, while any other value
                // throws.
                if (value != NetworkManagementLeaf.CreateTCPClientSSLSocket)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateTCPClientSSLSocket");
            }
        }
        #endregion // NetworkManagementResponseLeafAttribute ----


        #region Operations ---------------------------------------

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket other)
        {
            if ((object)other == null)
                return false;
            // Equality needs the base part, return code and socket id to agree.
            return base.Equals(other) 
                && ReturnCode.Equals(other.ReturnCode) 
                && SocketId.Equals(other.SocketId);
        }

        #region NetworkManagementResponseLeafAttribute members ---

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            // The IsAssignableFrom check admits subclasses. Null or other attribute types return
            // false.
            if ((object)other != null && typeof(NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket)other);
            }
            return false;
        }


        /// <summary>
        /// Packs this instance into a buffer.
        /// </summary>        
        /// <param name="writer">A binary writer that is capable of packing into a buffer.</param>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // Base, then return code byte, then socket id byte. Unpacking and the 1 + 1 length
            // depend on this order.
            base.Pack(writer);
            writer.Write((byte)ReturnCode);
            writer.Write(SocketId);            

        }
        #endregion // NetworkManagementResponseLeafAttribute members



        /// <summary>
        /// Clones the instance into a new instance.
        /// </summary>
        public NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket CloneSpecific()
        {
            // The leaf comes from the constructor, so the clone copies only the return code and
            // socket id.
            NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket clone = new NetworkManagementResponseLeafAttributeCreateTCPClientSSLSocket();
            clone.ReturnCode = ReturnCode;
            clone.SocketId = SocketId;            
            return clone;
        }        


        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>        
        protected override int GetSpecificByteLength()
        {
            // Return code byte plus socket id byte equals 2.
            return 1 + 1;          
        }


        /// <summary>
        /// Get byte length.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            // Exposed only via IHasByteLength and delegates to GetByteLength.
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
                // The cast does not validate, so unknown codes are kept as raw numbers.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                // A failure is handed to the unpacker with the field name and stream, and reading
                // continues with the socket id.
                unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }
            try
            {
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
}
