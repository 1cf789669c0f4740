/*
 * Models the WifiOff response leaf of the Wi-Fi management branch as one AcmReturnCode byte
 * written after whatever the base WifiManagementResponseLeafAttribute packs. The constructor fixes
 * the inherited Leaf to WifiOff, and the Leaf override rejects any other value, so the classifier
 * stays tied to the concrete type. Pack writes the base part and then the code byte,
 * UnpackClassifiedFields reads that byte back, and GetSpecificByteLength counts it. Two internal
 * descriptor classes expose the type and its ReturnCode field by name, and their getter and setter
 * delegate to the property.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.Text;
    using Utilities;
    using System.ComponentModel;
    
    public  class WifiManagementResponseLeafAttributeWifiOff : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeWifiOff>, IHasByteLength
    {
        /// <summary>
        /// Holds the response status, and starts as Success.
        /// </summary>
        private AcmReturnCode returnCode;
        
        
        public WifiManagementResponseLeafAttributeWifiOff()
        {
            // Assigned to the field rather than the property, so construction raises no
            // PropertyChanged.
            this.returnCode = AcmReturnCode.Success;
            // Set through base.Leaf, because this class's own Leaf setter only validates the value
            // and stores nothing.
            base.Leaf = WifiManagementLeaf.WifiOff;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so Leaf is fixed before the code is
        /// applied. Assigning Success here raises no event, while Failed raises one, because it
        /// differs from the initial value.
        /// </summary>
        public WifiManagementResponseLeafAttributeWifiOff(AcmReturnCode returnCode) : 
                this()
        {
            this.ReturnCode = returnCode;
        }
        
        /// <summary>
        /// Gets or sets the 'ReturnCode'.
        /// </summary>
        public AcmReturnCode ReturnCode
        {
            get
            {
                return this.returnCode;
            }
            set
            {
                // An unchanged value returns early, so assigning the same code twice fires no
                // notification.
                if (value == this.ReturnCode)
                {
                    return;
                }
                this.returnCode = value;
                // Raised only after the field is stored, so handlers that read ReturnCode see the
                // new value.
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        
        public override  WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning WifiOff passes silently, and any other leaf throws, which keeps the
                // packed classifier consistent with this type.
                if (value != WifiManagementLeaf.WifiOff)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiOff");
                }
            }
        }
        
        /// <summary>
        /// Returns false for null, and true only when the base comparison holds and the codes
        /// match; for example, Success and Failed compare unequal.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeWifiOff other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return (base.Equals(other) 
                        && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        /// <summary>
        /// Returns false for null or for any attribute that is not this type or derived from it;
        /// otherwise it casts and defers to the typed overload.
        /// </summary>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            if (((object)other == null) 
                        || (typeof(WifiManagementResponseLeafAttributeWifiOff).IsAssignableFrom(other.GetType()) == false))
            {
                return false;
            }
            return this.Equals(((WifiManagementResponseLeafAttributeWifiOff)(other)));
        }
        
        /// <summary>
        /// The base part is written first and the code byte last, so the byte layout here must
        /// match what UnpackClassifiedFields reads.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // AcmReturnCode is byte-backed, so the cast writes exactly one byte, which matches
            // GetSpecificByteLength.
            writer.Write(((byte)(this.ReturnCode)));
        }
        
        /// <summary>
        /// Creates a new instance, whose constructor sets Leaf, and then copies ReturnCode. The
        /// copy raises PropertyChanged on the clone only when the code is not Success.
        /// </summary>
        public WifiManagementResponseLeafAttributeWifiOff CloneSpecific()
        {
            WifiManagementResponseLeafAttributeWifiOff clone = new WifiManagementResponseLeafAttributeWifiOff();
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        
        /// <summary>
        /// Counts only the one byte this class adds in Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 1;
        }
        
        /// <summary>
        /// An explicit interface member that forwards to GetByteLength, so callers holding
        /// IHasByteLength get the same value.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        /// <summary>
        /// Appends the base description first, then a Return Code line at the same indent.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Default);
        }
        
        /// <summary>
        /// Reads one byte and casts it with no range check, so an undefined code such as 7 is
        /// stored as it is. A read failure goes to the Unpacker with the field name and the stream,
        /// and ReturnCode then keeps its previous value.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                this.ReturnCode = ((AcmReturnCode)(reader.ReadByte()));
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        /// <summary>
        /// Returns the typed clone as object, to satisfy the base Clone signature.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Describes this type by its internal name and its display name, with no length field info.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeWifiOff_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeWifiOff>
    {
        
        public _WifiManagementResponseLeafAttributeWifiOff_Descriptor() : 
                base("WifiManagementResponseLeafAttributeWifiOff", "Wifi Management Response Leaf Attribute Wifi Off", "", ((ILengthFieldInfo)(null)))
        {
        }
        
        /// <summary>
        /// Lists one field descriptor, the one for ReturnCode.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                        new WifiManagementResponseLeafAttributeWifiOff_ReturnCodeFieldDescriptor()};
        }
    }
    /// <summary>
    /// Gives name-based get and set access to ReturnCode. SetValue goes through the property, so it
    /// raises PropertyChanged when the value changes.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeWifiOff_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeWifiOff>
    {
        
        public WifiManagementResponseLeafAttributeWifiOff_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeWifiOff parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(WifiManagementResponseLeafAttributeWifiOff parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
