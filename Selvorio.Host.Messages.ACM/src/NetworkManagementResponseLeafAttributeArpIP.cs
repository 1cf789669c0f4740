using System;
using System.Text;
using Selvorio.MetaStructure.Framework;


namespace Selvorio.Host.Messages.ACM {

    /// <summary>
    /// Response to C_ArpIP message.
    /// </summary>
    public class NetworkManagementResponseLeafAttributeArpIP : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeArpIP>, Utilities.IHasByteLength
    {
        /// <summary>
        /// Both fields get values in the default constructor, and the Mac setter refuses null. That
        /// lets Pack, Equals and CloneSpecific use Mac without a null check.
        /// </summary>
        private AcmReturnCode returnCode;
        private Utilities.MacAddress mac;

        #region Constructors -------------------------------------
 
        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeArpIP"/>.
        /// </summary>        
        public NetworkManagementResponseLeafAttributeArpIP()
        {
            returnCode = AcmReturnCode.Success;
            mac = new Utilities.MacAddress();
            // The base property is assigned directly because the override below never stores a
            // value. It only rejects leaves other than ArpIP.
            base.Leaf = NetworkManagementLeaf.ArpIP;            
        }

        /// <summary>
        /// Constructs a <see cref="NetworkManagementResponseLeafAttributeArpIP"/>.
        /// </summary>        
        /// <param name="returnCode">Return code.</param>
        /// <param name="mac">Mac address.</param>
        public NetworkManagementResponseLeafAttributeArpIP(AcmReturnCode returnCode, Utilities.MacAddress mac)
            : this()
        {
            // Chaining to this() sets the leaf and the defaults first, so these setters raise
            // PropertyChanged only where the arguments differ from those defaults.
            ReturnCode = returnCode;
            Mac = mac;            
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
                // Assigning the current value returns early and raises no PropertyChanged.
                if (value == this.ReturnCode)
                    return;               
                returnCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        /// <summary>
        /// Gets or sets the Mac.
        /// </summary>
        public Utilities.MacAddress Mac
        {
            get
            {
                return mac;
            }
            set
            {
                if (value == this.Mac)
                    return;
                // Null is rejected so the non-null state set by the constructor holds for the life
                // of the instance.
                if (value == null)
                    throw new System.ArgumentNullException();                
                mac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mac"));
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
                // Setting ArpIP again is accepted but nothing is stored. Any other leaf throws, so
                // this record always stays an ARP IP response.
                if (value != NetworkManagementLeaf.ArpIP)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ArpIP");
            }
        }
        #endregion // NetworkManagementResponseLeafAttribute ----


        #region Operations ---------------------------------------

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeArpIP"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeArpIP other)
        {
            if ((object)other == null)
                return false;
            // base.Equals compares the shared part first. Mac.Equals needs no null guard because
            // Mac is never null.
            return base.Equals(other) 
                && ReturnCode.Equals(other.ReturnCode) 
                && Mac.Equals(other.Mac);
        }

        #region NetworkManagementResponseLeafAttribute members ---

        /// <summary>
        /// Compares with another <see cref="NetworkManagementResponseLeafAttributeArpIP"/>.
        /// </summary>
        /// <param name="other">The other object to compare to.</param>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom lets a subclass instance compare through the typed overload. Null
            // and any other leaf attribute type are unequal.
            if ((object)other != null && typeof(NetworkManagementResponseLeafAttributeArpIP).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeArpIP)other);
            }
            return false;
        }


        /// <summary>
        /// Packs this instance into a buffer.
        /// </summary>        
        /// <param name="writer">A binary writer that is capable of packing into a buffer.</param>
        public override void Pack(Utilities.IEndianBinaryWriter writer)
        {
            // The wire order is the base part, then one return code byte, then the MAC. It must
            // match UnpackClassifiedFields and the count in GetSpecificByteLength.
            base.Pack(writer);
            // The enum is written as a single byte, so its values must fit in 0 to 255.
            writer.Write((byte)ReturnCode);
            Mac.Pack(writer);            

        }
        #endregion // NetworkManagementResponseLeafAttribute members



        /// <summary>
        /// Clones the instance into a new instance.
        /// </summary>
        public NetworkManagementResponseLeafAttributeArpIP CloneSpecific()
        {
            NetworkManagementResponseLeafAttributeArpIP clone = new NetworkManagementResponseLeafAttributeArpIP();
            clone.ReturnCode = ReturnCode;
            // The clone receives Mac.Clone() rather than this instance's Mac reference.
            clone.Mac = Mac.Clone();            
            return clone;
        }        


        /// <summary>
        /// Returns the length of this instance, in bytes.
        /// </summary>        
        protected override int GetSpecificByteLength()
        {
            // One byte for the return code plus six for the MAC, 7 in all. The six must stay equal
            // to what Mac.Pack writes.
            return 1 + 6;          
        }


        /// <summary>
        /// Get byte length.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            // This is reachable only through IHasByteLength. It returns GetByteLength, not
            // GetSpecificByteLength.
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
            PrintField("Mac", Mac, builder, indent);            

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
                // The byte is cast without a range check, so a code the enum does not define is
                // kept as its raw number.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (System.Exception e)
            {
                // The exception goes to the unpacker with the field name and stream instead of
                // propagating, and the Mac read is still attempted.
                unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }
            try
            {
                // This unpacks into the existing MacAddress, so the Mac setter is bypassed and no
                // PropertyChanged is raised for Mac.
                Mac.Unpack(reader);
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "Mac", reader.BaseStream);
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
    /// Describes structure of <see cref="NetworkManagementResponseLeafAttributeArpIP"/>.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeArpIP_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeArpIP>
    {
        public _NetworkManagementResponseLeafAttributeArpIP_Descriptor()
            : base("NetworkManagementResponseLeafAttributeArpIP", "Network Management Response Leaf Attribute ARP IP", "", null)
        {
            
        }
 
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field order follows the order Pack writes them.
            return new IFieldDescriptor[]
            {            
                new NetworkManagementResponseLeafAttributeArpIP_ReturnCodeFieldDescriptor(),
                new NetworkManagementResponseLeafAttributeArpIP_MacFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// ReturnCode descriptor
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeArpIP_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeArpIP>
    {
        public NetworkManagementResponseLeafAttributeArpIP_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeArpIP parent) { return parent.ReturnCode; }
        public override void SetValue(NetworkManagementResponseLeafAttributeArpIP parent, AcmReturnCode value) { parent.ReturnCode = value; }
    }

    /// <summary>
    /// Mac descriptor
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeArpIP_MacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, NetworkManagementResponseLeafAttributeArpIP>
    {
        public NetworkManagementResponseLeafAttributeArpIP_MacFieldDescriptor() : base("Mac", "Mac", "") { }
        public override Utilities.MacAddress GetValue(NetworkManagementResponseLeafAttributeArpIP parent) { return parent.Mac; }
        public override void SetValue(NetworkManagementResponseLeafAttributeArpIP parent, Utilities.MacAddress value) { parent.Mac = value; }
    }


}
