/*
 * Models the acknowledgement for the BleSetDataByHandle leaf of a Bluetooth Low Energy management
 * response, carrying one completion code that the framework can pack, unpack, compare, clone and
 * describe. The leaf classifier is set to BleSetDataByHandle at construction, and the Leaf
 * override throws on any other value. On the wire it is the base fields followed by one ReturnCode
 * byte, which UnpackClassifiedFields reads back. The descriptor and field-descriptor classes make
 * ReturnCode visible to the metadata framework, with access routed through the public property.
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
	/// Status will be BLE_SET_DATA_BY_HANDLE . 
	/// This is the ACK with the command completion code.
	/// </summary>
	public class BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle: BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle>, IHasByteLength
	{
		/// <summary>
		/// Holds the completion code. It starts at Success and is assigned directly in the default
		/// constructor, so no event is raised.
		/// </summary>
		private AcmReturnCode returnCode;
		public BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle()
		{
			returnCode = AcmReturnCode.Success;

			// Stores the classifier through base.Leaf, since this class's Leaf setter only
			// validates and never assigns.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleSetDataByHandle;
		}
		/// <summary>
		/// Runs the default constructor first; the ReturnCode setter then notifies only if the
		/// given code is not Success.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle(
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
				// An unchanged value returns before the field is written, so no notification is
				// raised.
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
                // The constructor already stored BleSetDataByHandle, so assigning it again is a
                // no-op; any other value throws.
                if (value != BluetoothLowEnergyManagementLeaf.BleSetDataByHandle)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleSetDataByHandle");
                }
            }
        }

		public virtual bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle other )
        {
            // check for null object
            if (other == null)
                return false;

            // The base comparison and the return-code comparison must both hold.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Only instances of this type or a subclass reach the typed Equals; everything else is
            // reported unequal.
            if( other != null && typeof( BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle).IsAssignableFrom( other.GetType() ) )
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle)other);
            else
                return false;
        }

		public override void Pack(IEndianBinaryWriter writer)
		{
            // The base fields are written before the single return-code byte;
            // UnpackClassifiedFields and GetSpecificByteLength both assume that one byte.
            base.Pack(writer);

			writer.Write( (byte) ReturnCode );
		}

        public BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle CloneSpecific()
        {
			// The new instance's constructor sets the leaf, so copying ReturnCode is enough.
			BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle();

			clone.ReturnCode = ReturnCode;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            return 1;
        }
        /// <summary>
        /// Explicit interface member that delegates to GetByteLength.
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

            // Reads one byte and casts it to AcmReturnCode without range checking. A read
            // exception goes to the unpacker, tagged with the field name and stream, and its
            // result is returned.
            try { ReturnCode = (AcmReturnCode) reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
	}

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle", "Bluetooth Low Energy Management Response Leaf Attribute Ble Set Data By Handle", "", null)
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The single described field is ReturnCode.
            return new IFieldDescriptor[]
                {
					new BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle_ReturnCodeFieldDescriptor(),

                };
        }
    }

	internal class BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle>
    {
		public BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle_ReturnCodeFieldDescriptor()
            : base( "ReturnCode", "Return Code", "" )
		{
		}

		/// <summary>
		/// Goes through the ReturnCode property, so a SetValue that changes the code raises the
		/// property-changed event.
		/// </summary>
		public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle parent)
		{
			return parent.ReturnCode;
		}
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}


}
