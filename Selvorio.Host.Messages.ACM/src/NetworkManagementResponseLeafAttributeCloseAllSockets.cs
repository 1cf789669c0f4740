using System;
using System.Text;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM {

    /// <summary>
    /// Response to NetworkManagementMsgACM.C_CloseAllSockets message.
    /// </summary>
    public class NetworkManagementResponseLeafAttributeCloseAllSockets : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeCloseAllSockets>, Utilities.IHasByteLength
    {
        /// <summary>
        /// This response carries only a return code, which defaults to Success.
        /// </summary>
        private AcmReturnCode returnCode;

        #region Constructors -------------------------------------
 
        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCloseAllSockets"/>.
        /// </summary>        
        public NetworkManagementResponseLeafAttributeCloseAllSockets()
        {
            returnCode = AcmReturnCode.Success;
            // base.Leaf is assigned directly since the override setter only validates and never
            // stores.
            base.Leaf = NetworkManagementLeaf.CloseAllSockets;            
        }

        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeCloseAllSockets"/>.
        /// </summary>        
        /// <param name="returnCode">Return code.</param>
        public NetworkManagementResponseLeafAttributeCloseAllSockets(AcmReturnCode returnCode)
            : this()
        {
            // this() has already set Success and the leaf, so passing Success raises no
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
                // Equal values return early so listeners see only real changes.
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
                // Passing CloseAllSockets is accepted but ignored. Anything else throws, keeping
                // the classifier fixed for this type.
                if (value != NetworkManagementLeaf.CloseAllSockets)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CloseAllSockets");
            }
        }
        #endregion // NetworkManagementResponseLeafAttribute ----


        #region Operations ---------------------------------------

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCloseAllSockets"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeCloseAllSockets other)
        {
            if ((object)other == null)
                return false;
            // base.Equals covers the common part, and the return code is the only field this type
            // adds.
            return base.Equals(other) 
                && ReturnCode.Equals(other.ReturnCode);
        }

        #region NetworkManagementResponseLeafAttribute members ---

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeCloseAllSockets"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            // Subclasses pass the IsAssignableFrom test. Null and other attribute types give
            // false.
            if ((object)other != null && typeof(NetworkManagementResponseLeafAttributeCloseAllSockets).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeCloseAllSockets)other);
            }
            return false;
        }


        /// <summary>
        /// Packs this instance into a buffer.
        /// </summary>        
        /// <param name="writer">A binary writer that is capable of packing into a buffer.</param>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // The base part goes first, then one return code byte. This must mirror
            // UnpackClassifiedFields and the 1 in GetSpecificByteLength.
            base.Pack(writer);
            // The enum is written as one byte, so only codes from 0 to 255 can be sent.
            writer.Write((byte)ReturnCode);            

        }
        #endregion // NetworkManagementResponseLeafAttribute members



        /// <summary>
        /// Clones the instance into a new instance.
        /// </summary>
        public NetworkManagementResponseLeafAttributeCloseAllSockets CloneSpecific()
        {
            // The default constructor supplies the leaf, so only the return code needs copying.
            NetworkManagementResponseLeafAttributeCloseAllSockets clone = new NetworkManagementResponseLeafAttributeCloseAllSockets();
            clone.ReturnCode = ReturnCode;            
            return clone;
        }        


        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>        
        protected override int GetSpecificByteLength()
        {
            // A single byte, for the return code.
            return 1;          
        }


        /// <summary>
        /// Get byte length.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            // This is reachable only through IHasByteLength. It returns GetByteLength rather than
            // the single specific byte.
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
                // There is no range check on the cast, so an undefined code is stored as its raw
                // value.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                // The unpacker records the exception with the field name and stream instead of
                // letting it escape. unpacker.Result then reports the outcome.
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
    /// Describes structure of <see cref="NetworkManagementResponseLeafAttributeCloseAllSockets"/>.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeCloseAllSockets_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeCloseAllSockets>
    {
        public _NetworkManagementResponseLeafAttributeCloseAllSockets_Descriptor()
            : base("NetworkManagementResponseLeafAttributeCloseAllSockets", "Network Management Response Leaf Attribute Close All Sockets", "", null)
        {
            
        }
 
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {            
                new NetworkManagementResponseLeafAttributeCloseAllSockets_ReturnCodeFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// ReturnCode descriptor
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeCloseAllSockets_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeCloseAllSockets>
    {
        public NetworkManagementResponseLeafAttributeCloseAllSockets_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeCloseAllSockets parent) { return parent.ReturnCode; }
        public override void SetValue(NetworkManagementResponseLeafAttributeCloseAllSockets parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }


}
