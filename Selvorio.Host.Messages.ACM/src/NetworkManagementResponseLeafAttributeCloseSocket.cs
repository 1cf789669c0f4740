using System;
using System.Text;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM {

    /// <summary>
    /// Response to NetworkManagementMsgACM.C_CloseSocket message
    /// </summary>
    public class NetworkManagementResponseLeafAttributeCloseSocket : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeCloseSocket>, Utilities.IHasByteLength
    {
        /// <summary>
        /// The only field of this response, defaulting to Success.
        /// </summary>
        private AcmReturnCode returnCode;

        #region Constructors -------------------------------------
 
        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCloseSocket"/>.
        /// </summary>        
        public NetworkManagementResponseLeafAttributeCloseSocket()
        {
            returnCode = AcmReturnCode.Success;
            // The override setter below never stores, so the leaf must be set through base here.
            base.Leaf = NetworkManagementLeaf.CloseSocket;            
        }

        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCloseSocket"/>.
        /// </summary>        
        /// <param name="returnCode">Return code.</param>
        public NetworkManagementResponseLeafAttributeCloseSocket(AcmReturnCode returnCode)
            : this()
        {
            // Defaults and the leaf come from this() first. Only a code other than Success raises
            // PropertyChanged.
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
                // Reassigning the same code is a no-op with no change notification.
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
                // CloseSocket is tolerated and dropped, while any other value throws. The leaf can
                // therefore never change after construction.
                if (value != NetworkManagementLeaf.CloseSocket)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CloseSocket");
            }
        }
        #endregion // NetworkManagementResponseLeafAttribute ----


        #region Operations ---------------------------------------

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCloseSocket"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeCloseSocket other)
        {
            if ((object)other == null)
                return false;
            // Two instances are equal when the base part and the return code both match.
            return base.Equals(other) 
                && ReturnCode.Equals(other.ReturnCode);
        }

        #region NetworkManagementResponseLeafAttribute members ---

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCloseSocket"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            // Null or a type outside this class and its subclasses yields false without a cast.
            if ((object)other != null && typeof(NetworkManagementResponseLeafAttributeCloseSocket).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeCloseSocket)other);
            }
            return false;
        }


        /// <summary>
        /// Packs this instance into a buffer.
        /// </summary>        
        /// <param name="writer">A binary writer that is capable of packing into a buffer.</param>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // Base first, then the return code byte. Unpack reads in the same order, and
            // GetSpecificByteLength counts the 1 byte.
            base.Pack(writer);
            // A single byte on the wire limits codes to 0 to 255.
            writer.Write((byte)ReturnCode);            

        }
        #endregion // NetworkManagementResponseLeafAttribute members



        /// <summary>
        /// Clones the instance into a new instance.
        /// </summary>
        public NetworkManagementResponseLeafAttributeCloseSocket CloneSpecific()
        {
            // The leaf is already set by the default constructor, so the clone copies only the
            // return code.
            NetworkManagementResponseLeafAttributeCloseSocket clone = new NetworkManagementResponseLeafAttributeCloseSocket();
            clone.ReturnCode = ReturnCode;            
            return clone;
        }        


        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>        
        protected override int GetSpecificByteLength()
        {
            // This counts only the return code byte written after the base part.
            return 1;          
        }


        /// <summary>
        /// Get byte length.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            // Explicit interface member: callers need an IHasByteLength reference. It delegates to
            // GetByteLength.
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
                // Any byte value is accepted, including ones with no named AcmReturnCode member.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                // A read failure is passed to the unpacker with the field name and stream rather
                // than thrown out of this method.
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
    /// Describes structure of <see cref="NetworkManagementResponseLeafAttributeCloseSocket"/>.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeCloseSocket_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeCloseSocket>
    {
        public _NetworkManagementResponseLeafAttributeCloseSocket_Descriptor()
            : base("NetworkManagementResponseLeafAttributeCloseSocket", "Network Management Response Leaf Attribute Close Socket", "", null)
        {
            
        }
 
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {            
                new NetworkManagementResponseLeafAttributeCloseSocket_ReturnCodeFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// ReturnCode descriptor
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeCloseSocket_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeCloseSocket>
    {
        public NetworkManagementResponseLeafAttributeCloseSocket_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCloseSocket parent) { return parent.ReturnCode; }
        public override void SetValue(NetworkManagementResponseLeafAttributeCloseSocket parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }


}
