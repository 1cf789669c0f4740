/*
 * Holds the reply to a SetRoamingControl request: a leaf attribute with the classifier pinned to
 * SetRoamingControl and one return-code byte after the base fields. The constructor fixes the
 * classifier. Pack and UnpackClassifiedFields handle the byte in the same position, and
 * GetSpecificByteLength reports that byte so length and data agree. The descriptor classes let the
 * meta-structure framework read and set ReturnCode through its property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;



namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementResponseLeafAttributeSetRoamingControl : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetRoamingControl> , IHasByteLength
	{
		/// <summary>
		/// Starts as Success. The default constructor writes it directly, which bypasses the change
		/// notification.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeSetRoamingControl()
        {
            this.returnCode = AcmReturnCode.Success;
            // Calls the base implementation directly, because going through the override would
            // store nothing.
            base.Leaf = WifiManagementLeaf.SetRoamingControl;
        }

        /// <summary>
        /// Runs after this() has fixed the Leaf. The setter raises an event only when returnCode
        /// differs from Success.
        /// </summary>
        public WifiManagementResponseLeafAttributeSetRoamingControl(AcmReturnCode returnCode) : this()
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
                // Returns early so that assigning the same code again raises no PropertyChanged.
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
                // Accepts only the pinned classifier. Any other WifiManagementLeaf value throws
                // and leaves the stored classifier unchanged.
                if (value != WifiManagementLeaf.SetRoamingControl)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetRoamingControl");
                }
                // no need to set value - classifier is always SetRoamingControl
            }
        }

        #region Equality
        /// <summary>
        /// Null gives false. A match needs the base comparison to succeed and the ReturnCode to be
        /// identical.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetRoamingControl other)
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
            // IsAssignableFrom lets subclasses through. Other attribute types are unequal without
            // reaching the typed overload.
            if (other != null && typeof(WifiManagementResponseLeafAttributeSetRoamingControl).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementResponseLeafAttributeSetRoamingControl)other);
            }
            else
            {
                return false;
            }
        }
        #endregion // Equality

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes the base fields first; the return-code byte follows them and is all this
            // class adds.
            base.Pack(writer);

            writer.Write( (byte)this.ReturnCode );
        }

        public WifiManagementResponseLeafAttributeSetRoamingControl CloneSpecific()
        {
            // The new instance already has the fixed classifier from its constructor. Copying
            // ReturnCode raises events only on the copy, never on the original.
            WifiManagementResponseLeafAttributeSetRoamingControl clonedObject = new WifiManagementResponseLeafAttributeSetRoamingControl();
            clonedObject.ReturnCode = this.ReturnCode;
            
            return clonedObject;
        }

        /// <summary>
        /// Must match what Pack writes after the base fields: one byte for ReturnCode.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return
            1;
        }

        /// <summary>
        /// Explicit implementation that forwards to GetByteLength for callers typed as
        /// IHasByteLength.
        /// </summary>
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
                // Accepts any byte and casts it straight to AcmReturnCode, including values with
                // no named member.
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // Hands read exceptions to the unpacker, tagged with the field name and stream,
                // instead of throwing. The unpacker's Result is what the method returns.
                fieldUnpacker.HandleException( ex, "ReturnCode", reader.BaseStream );
            }

            return fieldUnpacker.Result;
        }

        /// <summary>
        /// Untyped clone for callers that know only the base class. It returns the object
        /// CloneSpecific builds.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }


    }

	
    #region StructureDescriptor Implementation

    internal class _WifiManagementResponseLeafAttributeSetRoamingControl_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetRoamingControl>
    {
        public _WifiManagementResponseLeafAttributeSetRoamingControl_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetRoamingControl", "Wifi Management Response Leaf Attribute Set Roaming Control", "", null)
        {
        }

        /// <summary>
        /// Creates a new descriptor for the single ReturnCode field each time the sequence is
        /// enumerated.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new WifiManagementResponseLeafAttributeSetRoamingControl_ReturnCodeFieldDescriptor();
        }
    }


	internal class WifiManagementResponseLeafAttributeSetRoamingControl_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetRoamingControl>
    {
        public WifiManagementResponseLeafAttributeSetRoamingControl_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetRoamingControl parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeSetRoamingControl parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }



 #endregion // StructureDescriptor Implementation    

}
