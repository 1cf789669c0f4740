/*
 * Defines the SetFlowControl system-management request leaf, which carries three one-byte fields
 * after the base portion: flow control type, state GPIO and information GPIO. The constructor
 * fixes the classifier and sets the defaults Software, 0 and 0. Each property raises
 * PropertyChanged only when its value changes. Pack writes the three bytes in that order,
 * GetSpecificByteLength reports 3, and UnpackClassifiedFields reads them back in the same order,
 * so any field added or reordered must be changed in all three places, as well as in Equals,
 * CloneSpecific and WriteDescription.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for configuring the flow control.
    /// </summary>
    public class SystemManagementRequestLeafAttributeSetFlowControl 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeSetFlowControl>, IHasByteLength
    {

		#region Fields

        /// <summary>
        /// Sent as a single byte through a cast in Pack.
        /// </summary>
        private AcmFlowControlType flowControlType;
        /// <summary>
        /// Second payload byte, sent and read as is.
        /// </summary>
        private byte stateGpio;
        /// <summary>
        /// Third and last payload byte.
        /// </summary>
        private byte informationGpio;

		#endregion

		#region Constructor

        public SystemManagementRequestLeafAttributeSetFlowControl()
        {
			#region Variable initializations
                flowControlType = AcmFlowControlType.Software;
                stateGpio = 0;
                informationGpio = 0;
			#endregion
            // The base is written directly because the overriding Leaf setter below never stores a
            // value.
            base.Leaf = SystemManagementLeaf.SetFlowControl;
        }

        /// <summary>
        /// Chains to the default constructor first, so the classifier and defaults are set before
        /// the properties run. Arguments equal to the defaults (Software, 0, 0) therefore raise no
        /// PropertyChanged.
        /// </summary>
        public SystemManagementRequestLeafAttributeSetFlowControl(AcmFlowControlType flowControlType, byte stateGpio, byte informationGpio)
            : this()
        {
            this.FlowControlType = flowControlType;
            this.StateGpio = stateGpio;
            this.InformationGpio = informationGpio;
        }
		#endregion


		#region Properties
		#region FlowControlType

        public AcmFlowControlType FlowControlType
        {
            get
            {
                return flowControlType;
            }
            set
            {
                // An unchanged value returns early, so no event fires; the same pattern applies to
                // the two GPIO setters below.
                if (value == this.FlowControlType)     // No Change
                    return;

                flowControlType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FlowControlType"));
            }
        }
		#endregion
		#region StateGpio

        public byte StateGpio
        {
            get
            {
                return stateGpio;
            }
            set
            {
                if (value == this.StateGpio)     // No Change
                    return;

                stateGpio = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StateGpio"));
            }
        }
		#endregion
		#region InformationGpio

        public byte InformationGpio
        {
            get
            {
                return informationGpio;
            }
            set
            {
                if (value == this.InformationGpio)     // No Change
                    return;

                informationGpio = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InformationGpio"));
            }
        }
		#endregion
        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
				   // Re-assigning SetFlowControl is ignored; any other leaf throws, so the
				   // classifier stays tied to this type.
				   if (value != SystemManagementLeaf.SetFlowControl)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetFlowControl");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeSetFlowControl other)
        {
           if (other == null)
               return false;

           // The base state is compared first, then the three fields in packing order; the first
           // mismatch returns false.
           if (! base.Equals(other) )
               return false;

             if (!this.FlowControlType.Equals(other.FlowControlType))
                return false;
             if (!this.StateGpio.Equals(other.StateGpio))
                return false;
             if (!this.InformationGpio.Equals(other.InformationGpio))
                return false;

           return true;
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // Null or a different leaf type returns false; this type or a subclass continues to the
           // typed field-by-field comparison.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeSetFlowControl).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeSetFlowControl)other)
               : false;
        }

		#endregion


		#region Pack/Unpack methods

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // After the base bytes, the payload is type, state GPIO, information GPIO. For
            // example, Software with GPIOs 5 and 7 appends (byte)Software, 5, 7, which is three
            // bytes as GetSpecificByteLength reports.
            writer.Write((byte)this.FlowControlType);
            writer.Write(this.StateGpio);
            writer.Write(this.InformationGpio);
        }

		#endregion

		#region Copy functions

        public SystemManagementRequestLeafAttributeSetFlowControl CloneSpecific()
        {
            SystemManagementRequestLeafAttributeSetFlowControl result = new SystemManagementRequestLeafAttributeSetFlowControl();

            // Each copy goes through its property, so the clone raises PropertyChanged for every
            // field that differs from the constructor defaults.
            result.FlowControlType = this.FlowControlType;
            result.StateGpio = this.StateGpio;
            result.InformationGpio = this.InformationGpio;

            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // Three bytes: one for the enum cast and one for each GPIO, matching the three writes
            // in Pack.
            int byteLength =  (int)(3);
            return byteLength;
        }

        int IHasByteLength.IGetByteLength()
        {
            return (int)GetByteLength();
        }
		#endregion

		#region Print functions

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            #region Fields
            // The fields are printed after the base description, in the same order they are
            // packed.
            PrintableBase.PrintField("Flow Control Type", this.FlowControlType, builder, indent, FieldDisplayMode.None);
            PrintableBase.PrintField("State Gpio", this.StateGpio, builder, indent, FieldDisplayMode.None);
            PrintableBase.PrintField("Information Gpio", this.InformationGpio, builder, indent, FieldDisplayMode.None);
            #endregion
        }

		#endregion

		#region IUnpackable Specific Members

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			#region FlowControlType
            try
            {
				// The cast accepts any byte value, including ones with no named AcmFlowControlType
				// member.
				this.FlowControlType = (AcmFlowControlType)reader.ReadByte();
            }
            catch (Exception e)
            {
                 // Each field has its own try block, so a failed read is recorded with the field's
                 // name and the following reads are still attempted instead of the method
                 // stopping.
                 unpacker.HandleException(e, "FlowControlType", reader.BaseStream);

            }
			#endregion
			#region StateGpio
            try
            {
				this.StateGpio = reader.ReadByte();
            }
            catch (Exception e)
            {
                 unpacker.HandleException(e, "StateGpio", reader.BaseStream);

            }
			#endregion
			#region InformationGpio
            try
            {
				this.InformationGpio = reader.ReadByte();
            }
            catch (Exception e)
            {
                 unpacker.HandleException(e, "InformationGpio", reader.BaseStream);

            }
			#endregion
            // The accumulated result covers all three reads; exceptions are reported there rather
            // than thrown to the caller.
            return unpacker.Result;
        }

		#endregion

		#region IClonable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

}
