/*
 * Represents a Wi-Fi management response leaf with the classifier fixed at SetEapGeneralConfig and
 * a body of a single return-code byte. Pack writes the base fields and then that byte.
 * UnpackClassifiedFields reads the byte back, and GetSpecificByteLength counts it, so all three
 * must agree. Changes to ReturnCode raise PropertyChanged only when the value actually differs.
 * The internal descriptor classes give the meta-structure framework access to ReturnCode through
 * the public property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;



namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementResponseLeafAttributeSetEapGeneralConfig : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetEapGeneralConfig> , IHasByteLength
	{
		/// <summary>
		/// Backing field for ReturnCode. The default constructor assigns it directly, so the
		/// initial Success value raises no change event.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeSetEapGeneralConfig()
        {
            this.returnCode = AcmReturnCode.Success;
            // Uses the base setter rather than the override below. The override never stores a
            // value, so this is the only place the classifier gets recorded.
            base.Leaf = WifiManagementLeaf.SetEapGeneralConfig;
        }

        /// <summary>
        /// Chains to the default constructor so Leaf is set first, then assigns through the
        /// property. Passing Success raises no PropertyChanged because it equals the default.
        /// </summary>
        public WifiManagementResponseLeafAttributeSetEapGeneralConfig(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get 
            {
                return this.returnCode;
            }
            set
            {
                // Returns early on an equal value, so handlers see an event only for a real
                // change.
                if (value == this.ReturnCode)
                {
                    return;
                }
                
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        /// <summary>
        /// Reads the classifier from the base but refuses any new value. Assigning
        /// SetEapGeneralConfig does nothing, and any other value throws.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                if (value != WifiManagementLeaf.SetEapGeneralConfig)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetEapGeneralConfig");
                }
                // no need to set value - classifier is always SetEapGeneralConfig
            }
        }

        #region Equality
        /// <summary>
        /// Returns false for null. Otherwise both the base comparison and ReturnCode must match.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetEapGeneralConfig other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other) &&
                   this.ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Lets this type or any subclass through; null or any other leaf attribute type
            // compares unequal.
            if (other != null && typeof(WifiManagementResponseLeafAttributeSetEapGeneralConfig).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementResponseLeafAttributeSetEapGeneralConfig)other);
            }
            else
            {
                return false;
            }
        }
        #endregion // Equality

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            // Writes the enum as one byte after the base fields, so only values 0 to 255 can be
            // carried.
            writer.Write( (byte)this.ReturnCode );
        }

        public WifiManagementResponseLeafAttributeSetEapGeneralConfig CloneSpecific()
        {
            // The default constructor supplies the fixed Leaf, so ReturnCode is the one value
            // copied here.
            WifiManagementResponseLeafAttributeSetEapGeneralConfig clonedObject = new WifiManagementResponseLeafAttributeSetEapGeneralConfig();
            clonedObject.ReturnCode = this.ReturnCode;
            
            return clonedObject;
        }

        /// <summary>
        /// Must equal the bytes Pack writes after base.Pack, which is one byte for ReturnCode.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return
            1;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }


        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField( "Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Printable );
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker fieldUnpacker = new PackableBase.Unpacker();

            try
            {
                // Casts the byte without a range check, so a value with no named AcmReturnCode
                // member is kept as it is.
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // Passes any exception from the read to the unpacker, with the field name and
                // stream, instead of letting it propagate. The method returns the unpacker's
                // Result.
                fieldUnpacker.HandleException( ex, "ReturnCode", reader.BaseStream );
            }

            return fieldUnpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }


    }

	
    #region StructureDescriptor Implementation

    internal class _WifiManagementResponseLeafAttributeSetEapGeneralConfig_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetEapGeneralConfig>
    {
        public _WifiManagementResponseLeafAttributeSetEapGeneralConfig_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetEapGeneralConfig", "Wifi Management Response Leaf Attribute Set Eap General Config", "", null)
        {
        }

        /// <summary>
        /// Creates a new descriptor on every enumeration. ReturnCode is the only field listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new WifiManagementResponseLeafAttributeSetEapGeneralConfig_ReturnCodeFieldDescriptor();
        }
    }


	/// <summary>
	/// SetValue goes through the ReturnCode property, so edits made through the framework raise
	/// PropertyChanged like any other change.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetEapGeneralConfig_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetEapGeneralConfig>
    {
        public WifiManagementResponseLeafAttributeSetEapGeneralConfig_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetEapGeneralConfig parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeSetEapGeneralConfig parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }



 #endregion // StructureDescriptor Implementation    

}
