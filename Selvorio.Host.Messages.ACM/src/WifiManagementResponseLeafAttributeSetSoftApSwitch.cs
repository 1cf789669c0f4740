/*
 * Models the response to a SetSoftApSwitch request: a leaf attribute with a single return-code
 * byte and a classifier fixed to SetSoftApSwitch. The default constructor sets the classifier
 * through the base. After that, the Leaf override only lets the same value be assigned again.
 * Serialisation writes the base fields and then the code byte, and reading restores the byte. The
 * length override reports that byte so packing and length agree. Descriptor classes expose
 * ReturnCode to the meta-structure framework.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;



namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementResponseLeafAttributeSetSoftApSwitch : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetSoftApSwitch> , IHasByteLength
	{
		/// <summary>
		/// Return code carried by the response. It is initialised to Success without raising an
		/// event.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeSetSoftApSwitch()
        {
            this.returnCode = AcmReturnCode.Success;
            // Stores the classifier through the base implementation, since the override's setter
            // keeps nothing.
            base.Leaf = WifiManagementLeaf.SetSoftApSwitch;
        }

        /// <summary>
        /// The parameterless constructor runs first and sets the classifier. Assigning Success here
        /// raises no PropertyChanged because the value is unchanged.
        /// </summary>
        public WifiManagementResponseLeafAttributeSetSoftApSwitch(AcmReturnCode returnCode) : this()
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
                // Skips unchanged values so no event fires for them.
                if (value == this.ReturnCode)
                {
                    return;
                }
                
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Any value other than SetSoftApSwitch throws; assigning that same value is
                // accepted and has no effect.
                if (value != WifiManagementLeaf.SetSoftApSwitch)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetSoftApSwitch");
                }
                // no need to set value - classifier is always SetSoftApSwitch
            }
        }

        #region Equality
        /// <summary>
        /// Needs a non-null argument, a successful base comparison and equal return codes.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetSoftApSwitch other)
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
            // Returns false for null or for any attribute that is neither this type nor a subclass
            // of it.
            if (other != null && typeof(WifiManagementResponseLeafAttributeSetSoftApSwitch).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementResponseLeafAttributeSetSoftApSwitch)other);
            }
            else
            {
                return false;
            }
        }
        #endregion // Equality

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes the base portion first. One byte for the return code follows, matching
            // GetSpecificByteLength.
            base.Pack(writer);

            writer.Write( (byte)this.ReturnCode );
        }

        public WifiManagementResponseLeafAttributeSetSoftApSwitch CloneSpecific()
        {
            // The constructor provides the fixed Leaf, so only ReturnCode is copied.
            WifiManagementResponseLeafAttributeSetSoftApSwitch clonedObject = new WifiManagementResponseLeafAttributeSetSoftApSwitch();
            clonedObject.ReturnCode = this.ReturnCode;
            
            return clonedObject;
        }

        /// <summary>
        /// One byte, the ReturnCode that Pack writes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return
            1;
        }

        int IHasByteLength.IGetByteLength()
        {
            // Explicit interface member that forwards to GetByteLength.
            return this.GetByteLength();
        }


        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            // Prints the return code after the base fields under the same indent.
            PrintableBase.PrintField( "Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Printable );
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker fieldUnpacker = new PackableBase.Unpacker();

            try
            {
                // Casts the raw byte to the enum unchecked, so unnamed values come through as
                // numbers.
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // Reports the failure to the unpacker under the field name instead of propagating
                // it.
                fieldUnpacker.HandleException( ex, "ReturnCode", reader.BaseStream );
            }

            return fieldUnpacker.Result;
        }

        public override object Clone()
        {
            // Hands back the typed copy from CloneSpecific as an object.
            return this.CloneSpecific();
        }


    }

	
    #region StructureDescriptor Implementation

    /// <summary>
    /// Descriptor with the type's internal name, a display name with spaces, and an empty
    /// description.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeSetSoftApSwitch_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetSoftApSwitch>
    {
        public _WifiManagementResponseLeafAttributeSetSoftApSwitch_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetSoftApSwitch", "Wifi Management Response Leaf Attribute Set SoftAp Switch", "", null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new WifiManagementResponseLeafAttributeSetSoftApSwitch_ReturnCodeFieldDescriptor();
        }
    }


	/// <summary>
	/// Descriptor for ReturnCode. GetValue and SetValue both go through the public property, so
	/// setting raises PropertyChanged on change.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetSoftApSwitch_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetSoftApSwitch>
    {
        public WifiManagementResponseLeafAttributeSetSoftApSwitch_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetSoftApSwitch parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeSetSoftApSwitch parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }



 #endregion // StructureDescriptor Implementation    

}
