/*
 * Models the acknowledgement for the EnableAdvertise leaf of a Bluetooth Low Energy management
 * response, carrying a single completion code. The classifier is set to EnableAdvertise at
 * construction, and the Leaf override rejects other values. Serialization appends one ReturnCode
 * byte after the base fields, and UnpackClassifiedFields reads it back. The internal descriptor
 * classes expose the type and its ReturnCode field to the metadata framework through the public
 * property.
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
	/// Status will be ENABLE_ADVERTISE . 
	/// This is the ACK with the command completion code.
	/// </summary>
	public class BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise: BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise>, IHasByteLength
	{
		/// <summary>
		/// Default Success is set directly by the constructor, so creating an instance raises no
		/// change event.
		/// </summary>
		private AcmReturnCode returnCode;
		public BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise()
		{
			returnCode = AcmReturnCode.Success;

			// Set on base.Leaf because this class's Leaf setter validates but never assigns.
			base.Leaf = BluetoothLowEnergyManagementLeaf.EnableAdvertise;
		}
		/// <summary>
		/// Chains to the default constructor; the ReturnCode setter then raises a change only for
		/// codes other than Success.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise(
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
				// Returns early when the value is unchanged, so listeners see only real changes.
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
                // Assigning EnableAdvertise is a no-op, since the constructor stored it; any other
                // value throws.
                if (value != BluetoothLowEnergyManagementLeaf.EnableAdvertise)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EnableAdvertise");
                }
            }
        }

		public virtual bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise other )
        {
            // check for null object
            if (other == null)
                return false;

            // The base fields and ReturnCode must both compare equal.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Non-null instances of this type or a subclass go to the typed Equals; all other
            // attributes are unequal.
            if( other != null && typeof( BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise).IsAssignableFrom( other.GetType() ) )
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise)other);
            else
                return false;
        }

		public override void Pack(IEndianBinaryWriter writer)
		{
            // The base fields come first, then one byte for ReturnCode, which matches the length
            // of 1 below and the single read during unpacking.
            base.Pack(writer);

			writer.Write( (byte) ReturnCode );
		}

        public BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise CloneSpecific()
        {
			// A fresh instance already carries the EnableAdvertise leaf, so only ReturnCode is
			// copied.
			BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise clone = new BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise();

			clone.ReturnCode = ReturnCode;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            return 1;
        }
        /// <summary>
        /// Explicit interface member that returns GetByteLength.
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

            // The byte is cast to AcmReturnCode without checking its range; any read exception is
            // recorded by the unpacker under the ReturnCode field name.
            try { ReturnCode = (AcmReturnCode) reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
	}

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise", "Bluetooth Low Energy Management Response Leaf Attribute Enable Advertise", "", null)
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // ReturnCode is the only field described.
            return new IFieldDescriptor[]
                {
					new BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise_ReturnCodeFieldDescriptor(),

                };
        }
    }

	internal class BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise>
    {
		public BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise_ReturnCodeFieldDescriptor()
            : base( "ReturnCode", "Return Code", "" )
		{
		}

		/// <summary>
		/// Access goes through the ReturnCode property, so setting a different value raises the
		/// change event.
		/// </summary>
		public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise parent)
		{
			return parent.ReturnCode;
		}
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}


}
