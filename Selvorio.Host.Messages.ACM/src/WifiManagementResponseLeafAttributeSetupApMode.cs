/*
 * Models the response to a SetupApMode request: a leaf attribute with the classifier fixed at
 * SetupApMode and one return-code byte after the base fields. The default constructor records the
 * classifier, and the Leaf override allows no other value afterwards. Pack writes the byte,
 * UnpackClassifiedFields reads it back and GetSpecificByteLength counts it, so the three stay in
 * step. ReturnCode raises PropertyChanged only on an actual change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;



namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementResponseLeafAttributeSetupApMode : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetupApMode> , IHasByteLength
	{
		/// <summary>
		/// Starts as Success, assigned directly so no event is raised at construction.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeSetupApMode()
        {
            this.returnCode = AcmReturnCode.Success;
            // Goes through the base setter because the override keeps no value.
            base.Leaf = WifiManagementLeaf.SetupApMode;
        }

        /// <summary>
        /// Sets the Leaf through this() first. The property then raises an event only if the
        /// argument is not Success.
        /// </summary>
        public WifiManagementResponseLeafAttributeSetupApMode(AcmReturnCode returnCode) : this()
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
                // Skips the write and the notification when the value is unchanged.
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
                // Any classifier but SetupApMode throws; assigning SetupApMode again changes
                // nothing.
                if (value != WifiManagementLeaf.SetupApMode)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetupApMode");
                }
                // no need to set value - classifier is always SetupApMode
            }
        }

        #region Equality
        /// <summary>
        /// Null is unequal. A match requires the base comparison and the same ReturnCode.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetupApMode other)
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
            // Subclasses pass this check; every other attribute type compares unequal.
            if (other != null && typeof(WifiManagementResponseLeafAttributeSetupApMode).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementResponseLeafAttributeSetupApMode)other);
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

            // Writes one byte after the base fields, matching the 1 that GetSpecificByteLength
            // reports.
            writer.Write( (byte)this.ReturnCode );
        }

        public WifiManagementResponseLeafAttributeSetupApMode CloneSpecific()
        {
            // The default constructor supplies the classifier; ReturnCode is copied through its
            // setter.
            WifiManagementResponseLeafAttributeSetupApMode clonedObject = new WifiManagementResponseLeafAttributeSetupApMode();
            clonedObject.ReturnCode = this.ReturnCode;
            
            return clonedObject;
        }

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
                // Casts the byte to AcmReturnCode unchecked, so undefined values are stored as
                // read.
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // Read errors go to the unpacker with the field name rather than propagating.
                fieldUnpacker.HandleException( ex, "ReturnCode", reader.BaseStream );
            }

            return fieldUnpacker.Result;
        }

        public override object Clone()
        {
            // Returns the typed copy from CloneSpecific as an object.
            return this.CloneSpecific();
        }


    }

	

}
