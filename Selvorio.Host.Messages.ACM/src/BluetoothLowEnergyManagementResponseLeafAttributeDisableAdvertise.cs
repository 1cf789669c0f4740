/*
 * Models the acknowledgement for the DisableAdvertise leaf of a Bluetooth Low Energy management
 * response, which holds one completion code. The constructor fixes the classifier at
 * DisableAdvertise, and the Leaf override refuses to change it. Packing emits the base fields and
 * then one ReturnCode byte, and UnpackClassifiedFields reads that byte back. The descriptor
 * classes publish the type and its ReturnCode field to the metadata framework, getting and setting
 * the field through the public property so change notification still applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Status will be DISABLE_ADVERTISE. 
	/// This is the ACK with the command completion code.
	/// </summary>
	public class BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise: BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise>, IHasByteLength
	{
		/// <summary>
		/// Starts at Success through a direct assignment, which raises no event.
		/// </summary>
		private AcmReturnCode returnCode;
		public BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise()
		{
			returnCode = AcmReturnCode.Success;

			// Goes through base.Leaf because the override below does not store assigned values.
			base.Leaf = BluetoothLowEnergyManagementLeaf.DisableAdvertise;
		}
		/// <summary>
		/// After this() sets Success, the ReturnCode setter notifies only if the supplied code
		/// differs.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise(
			AcmReturnCode returnCode
		):this()
		{
			ReturnCode = returnCode;
		}

		public AcmReturnCode ReturnCode
		{
			get { return returnCode; }
			set
			{
				// An assignment of the current value is ignored, so no change is announced.
				if( value == ReturnCode )
					return;

				returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Reassigning DisableAdvertise has no effect; any other leaf throws.
                if (value != BluetoothLowEnergyManagementLeaf.DisableAdvertise)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from DisableAdvertise");
                }
            }
        }

		public virtual bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise other )
        {
            // check for null object
            if (other == null)
                return false;

            // Equal only if the base fields and the return codes both match.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // The runtime type must be this class or derive from it; otherwise the result is false
            // without a cast.
            if( other != null && typeof( BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise).IsAssignableFrom( other.GetType() ) )
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise)other);
            else
                return false;
        }

		public override void Pack(IEndianBinaryWriter writer)
		{
            // One return-code byte follows the base fields; GetSpecificByteLength reports that 1,
            // and UnpackClassifiedFields reads it in the same position.
            base.Pack(writer);

			writer.Write( (byte) ReturnCode );
		}

        public BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise CloneSpecific()
        {
			// The leaf comes from the constructor, so ReturnCode is the only value copied.
			BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise clone = new BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise();

			clone.ReturnCode = ReturnCode;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            return 1;
        }
        /// <summary>
        /// Explicit interface member that forwards to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintField("Return Code", ReturnCode, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // An undefined byte still becomes an AcmReturnCode, because the cast does not check
            // its range. Read errors are passed to the unpacker with the field name rather than
            // thrown.
            try { ReturnCode = (AcmReturnCode) reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
	}

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise", "Bluetooth Low Energy Management Response Leaf Attribute Disable Advertise", "", null)
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Describes ReturnCode as the only field.
            return new IFieldDescriptor[]
                {
					new BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise_ReturnCodeFieldDescriptor(),

                };
        }
    }

	internal class BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise>
    {
		public BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise_ReturnCodeFieldDescriptor()
            : base( "ReturnCode", "Return Code", "" )
		{
		}

		/// <summary>
		/// Delegates to the ReturnCode property, so SetValue triggers notification on a real
		/// change.
		/// </summary>
		public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise parent)
		{
			return parent.ReturnCode;
		}
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}


}
