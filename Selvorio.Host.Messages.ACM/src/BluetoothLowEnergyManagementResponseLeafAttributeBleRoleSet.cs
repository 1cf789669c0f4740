/*
 * Models the acknowledgement for the BleRoleSet leaf of a Bluetooth Low Energy management
 * response, which carries one completion code, and lets the framework pack, unpack, compare, clone
 * and describe it. The constructor fixes the leaf classifier at BleRoleSet, and the Leaf override
 * rejects any other value, so an instance can't be switched to another leaf through that property.
 * Packing writes the base fields and then a single return-code byte, and UnpackClassifiedFields
 * reads that byte back. Two internal descriptor classes expose ReturnCode to the metadata
 * framework, reading and writing it through the public property.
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
	/// Status will be BLE_ROLE_SET. 
	/// This is the ACK with the command completion code.
	/// </summary>
	public class BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet: BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet>, IHasByteLength
	{
		/// <summary>
		/// Backing field for ReturnCode. The default constructor writes it directly, so the
		/// starting value Success raises no change notification.
		/// </summary>
		private AcmReturnCode returnCode;
		public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet()
		{
			returnCode = AcmReturnCode.Success;

			// Assigns through base.Leaf because the override below never stores a value; the
			// getter then reads back what is stored here.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleRoleSet;
		}
		/// <summary>
		/// Chains to the default constructor first, so Leaf is set and ReturnCode starts at
		/// Success. The property setter then raises a change only if the argument differs from
		/// Success.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet(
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
				// Equal values return early, so listeners hear only real changes; for example,
				// setting Success on a new instance raises nothing.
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
                // Setting BleRoleSet is accepted and does nothing, because the constructor already
                // stored it in base.Leaf; any other value throws.
                if (value != BluetoothLowEnergyManagementLeaf.BleRoleSet)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleRoleSet");
                }
            }
        }

		public virtual bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet other )
        {
            // check for null object
            if (other == null)
                return false;

            // Both the base fields and the return codes must match.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom accepts this type or a subclass and hands off to the typed Equals;
            // any other response attribute compares unequal.
            if( other != null && typeof( BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet).IsAssignableFrom( other.GetType() ) )
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet)other);
            else
                return false;
        }

		public override void Pack(IEndianBinaryWriter writer)
		{
            // The base fields come first, and the one return-code byte follows, matching the 1
            // from GetSpecificByteLength and the single read in UnpackClassifiedFields.
            base.Pack(writer);

			writer.Write( (byte) ReturnCode );
		}

        public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet CloneSpecific()
        {
			// The constructor has already set Leaf to BleRoleSet, so only ReturnCode needs
			// copying.
			BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet();

			clone.ReturnCode = ReturnCode;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            return 1;
        }
        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength.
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

            // An enum cast does not check its value, so a byte that names no defined AcmReturnCode
            // is still stored. A read failure is passed to the unpacker with the field name and
            // stream instead of propagating.
            try { ReturnCode = (AcmReturnCode) reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
	}

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet", "Bluetooth Low Energy Management Response Leaf Attribute Ble Role Set", "", null)
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // ReturnCode is the only field described.
            return new IFieldDescriptor[]
                {
					new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet_ReturnCodeFieldDescriptor(),

                };
        }
    }

	internal class BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet>
    {
		public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet_ReturnCodeFieldDescriptor()
            : base( "ReturnCode", "Return Code", "" )
		{
		}

		/// <summary>
		/// Both accessors go through the ReturnCode property, so SetValue raises the change event
		/// when the value differs.
		/// </summary>
		public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet parent)
		{
			return parent.ReturnCode;
		}
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}


}
