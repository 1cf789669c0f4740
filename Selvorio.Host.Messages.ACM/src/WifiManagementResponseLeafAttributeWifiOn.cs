/*
 * Models the WifiOn response leaf of the Wi-Fi management branch as one AcmReturnCode byte
 * following the base WifiManagementResponseLeafAttribute content. The constructor pins the
 * inherited Leaf to WifiOn, and the Leaf override throws on any other value, so the classifier
 * always matches the type. Pack writes the base part and then the code byte,
 * UnpackClassifiedFields reads that byte back, and GetSpecificByteLength reports it. Two internal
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
    
    public  class WifiManagementResponseLeafAttributeWifiOn : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeWifiOn>, IHasByteLength
    {
        /// <summary>
        /// Holds the response status, and starts as Success.
        /// </summary>
        private AcmReturnCode returnCode;
        
        
        public WifiManagementResponseLeafAttributeWifiOn()
        {
            // Written directly to the field, so constructing an instance fires no PropertyChanged.
            this.returnCode = AcmReturnCode.Success;
            // Uses base.Leaf because this class's Leaf setter only checks the value and never
            // stores it.
            base.Leaf = WifiManagementLeaf.WifiOn;
        }
        
        /// <summary>
        /// Runs the parameterless constructor first, so Leaf is already WifiOn. Passing Success
        /// fires no event, while passing Busy fires one, since it differs from the initial Success.
        /// </summary>
        public WifiManagementResponseLeafAttributeWifiOn(AcmReturnCode returnCode) : 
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
                // Leaves the field and the listeners untouched when the value is unchanged.
                if (value == this.ReturnCode)
                {
                    return;
                }
                this.returnCode = value;
                // Raised after the store, so handlers see the updated ReturnCode.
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
                // WifiOn is accepted as a no-op, and any other leaf throws, so the classifier
                // cannot diverge from this type.
                if (value != WifiManagementLeaf.WifiOn)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiOn");
                }
            }
        }
        
        /// <summary>
        /// False for null; otherwise both the base comparison and ReturnCode must match, so Success
        /// and Busy compare unequal.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeWifiOn other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return (base.Equals(other) 
                        && this.ReturnCode.Equals(other.ReturnCode));
        }
        
        /// <summary>
        /// Rejects null and any attribute that is not this type or derived from it, then casts and
        /// uses the typed overload.
        /// </summary>
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            if (((object)other == null) 
                        || (typeof(WifiManagementResponseLeafAttributeWifiOn).IsAssignableFrom(other.GetType()) == false))
            {
                return false;
            }
            return this.Equals(((WifiManagementResponseLeafAttributeWifiOn)(other)));
        }
        
        /// <summary>
        /// The base part comes first and the code byte last; UnpackClassifiedFields reads that
        /// single byte.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The byte-backed enum casts to exactly one byte, which agrees with
            // GetSpecificByteLength.
            writer.Write(((byte)(this.ReturnCode)));
        }
        
        /// <summary>
        /// The new instance gets Leaf from its constructor, and then ReturnCode is copied. The
        /// clone raises PropertyChanged only if the code is not Success.
        /// </summary>
        public WifiManagementResponseLeafAttributeWifiOn CloneSpecific()
        {
            WifiManagementResponseLeafAttributeWifiOn clone = new WifiManagementResponseLeafAttributeWifiOn();
            clone.ReturnCode = this.ReturnCode;
            return clone;
        }
        
        protected override int GetSpecificByteLength()
        {
            // Only the single byte written for ReturnCode.
            return 1;
        }
        
        /// <summary>
        /// Explicit interface form that forwards to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        /// <summary>
        /// Base description first, then a Return Code line at the same indent.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Default);
        }
        
        /// <summary>
        /// Casts the read byte without a range check, so an undefined byte such as 7 is kept as it
        /// is. On a read failure the Unpacker records the field name and the stream, and ReturnCode
        /// keeps its prior value.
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
    /// Describes this type by its internal and display names, with no length field info.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeWifiOn_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeWifiOn>
    {
        
        public _WifiManagementResponseLeafAttributeWifiOn_Descriptor() : 
                base("WifiManagementResponseLeafAttributeWifiOn", "Wifi Management Response Leaf Attribute Wifi On", "", ((ILengthFieldInfo)(null)))
        {
        }
        
        /// <summary>
        /// One field descriptor, for ReturnCode.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                        new WifiManagementResponseLeafAttributeWifiOn_ReturnCodeFieldDescriptor()};
        }
    }
    /// <summary>
    /// Name-based access to ReturnCode. SetValue goes through the property, so it raises
    /// PropertyChanged on change.
    /// </summary>
    internal class WifiManagementResponseLeafAttributeWifiOn_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeWifiOn>
    {
        
        public WifiManagementResponseLeafAttributeWifiOn_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "")
        {
        }
        
        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeWifiOn parent)
        {
            return parent.ReturnCode;
        }
        
        public override void SetValue(WifiManagementResponseLeafAttributeWifiOn parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
}
