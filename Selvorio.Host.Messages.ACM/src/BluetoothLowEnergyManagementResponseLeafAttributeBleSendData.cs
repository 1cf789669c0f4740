/*
 * Models the acknowledgement for the BleSendData leaf of a Bluetooth Low Energy management
 * response, holding a completion code and the length of data reported as sent. The constructor
 * fixes the leaf at BleSendData, and the Leaf override refuses any other value. Packing appends
 * two bytes after the base fields, ReturnCode then LengthSent, and UnpackClassifiedFields reads
 * them back in that same order. Three internal descriptor classes publish the type and both fields
 * to the metadata framework, and the LengthSent descriptor also declares an upper limit of 100.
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
	/// Status will be BLE_SEND_DATA. 
	/// This is the ACK the the data we sent, with the command completion code.
	/// </summary>
	public class BluetoothLowEnergyManagementResponseLeafAttributeBleSendData: BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleSendData>, IHasByteLength
	{
		/// <summary>
		/// Backing field for ReturnCode, set to Success by the default constructor without raising
		/// a change event.
		/// </summary>
		private AcmReturnCode returnCode;
		/// <summary>
		/// Backing field for LengthSent, 0 by default. The property setter accepts any byte; the
		/// limit of 100 is declared only by the field descriptor.
		/// </summary>
		private byte lengthSent;
		public BluetoothLowEnergyManagementResponseLeafAttributeBleSendData()
		{
			returnCode = AcmReturnCode.Success;
			lengthSent = 0;

			// Written through base.Leaf because the overriding setter below stores nothing.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleSendData;
		}
		/// <summary>
		/// After this() sets the defaults Success and 0, each property setter raises a change only
		/// for an argument that differs from them. For example, (Success, 20) raises only
		/// LengthSent.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeBleSendData(
			AcmReturnCode returnCode,
			byte lengthSent
		):this()
		{
			ReturnCode = returnCode;
			LengthSent = lengthSent;
		}

		public AcmReturnCode ReturnCode
		{
			get { return returnCode; }
			set
			{
				// Returning early on an unchanged value keeps OnPropertyChanged from firing for a
				// no-op assignment.
				if( value == ReturnCode )
					return;

				returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}
		public byte LengthSent
		{
			get { return lengthSent; }
			set
			{
				// Same guard as ReturnCode: an assignment raises LengthSent changed only when the
				// byte actually differs.
				if( value == LengthSent )
					return;

				lengthSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LengthSent"));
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
                // Assigning BleSendData changes nothing; any other leaf throws, so the classifier
                // can't diverge from this attribute's layout.
                if (value != BluetoothLowEnergyManagementLeaf.BleSendData)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleSendData");
                }
            }
        }

		public virtual bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttributeBleSendData other )
        {
            // check for null object
            if (other == null)
                return false;

            // All three parts must match: the base fields, the return code and the sent length.
            return base.Equals(other) && ReturnCode.Equals(other.ReturnCode) && LengthSent.Equals(other.LengthSent);
        }

        public override bool Equals(
            BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass before the cast; any other response attribute is
            // unequal.
            if( other != null && typeof( BluetoothLowEnergyManagementResponseLeafAttributeBleSendData).IsAssignableFrom( other.GetType() ) )
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleSendData)other);
            else
                return false;
        }

		public override void Pack(IEndianBinaryWriter writer)
		{
            base.Pack(writer);

			// The field order is the wire format. With ReturnCode R and LengthSent 20, the two
			// bytes after the base are (byte)R then 20. Swapping them would break
			// UnpackClassifiedFields, which reads in this order.
			writer.Write( (byte) ReturnCode );
			writer.Write( LengthSent );
		}

        public BluetoothLowEnergyManagementResponseLeafAttributeBleSendData CloneSpecific()
        {
			// Leaf is already BleSendData from the constructor; only the two payload fields are
			// copied, through their setters.
			BluetoothLowEnergyManagementResponseLeafAttributeBleSendData clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleSendData();

			clone.ReturnCode = ReturnCode;
			clone.LengthSent = LengthSent;

            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            // Two bytes, one per field written in Pack.
            return 2;
        }
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintField("Return Code", ReturnCode, builder, indent);
            // Fields are printed in the order Pack writes them.
            PrintField("Length of data actually sent", LengthSent, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();

            // Each field has its own try block, so a failed ReturnCode read is recorded and the
            // LengthSent read is still attempted. The enum cast keeps undefined byte values as
            // they are.
            try { ReturnCode = (AcmReturnCode) reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); }
            try { LengthSent = reader.ReadByte(); }
            catch (Exception e) { unpacker.HandleException(e, "LengthSent", reader.BaseStream); }

            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
	}

    internal class _BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeBleSendData>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_Descriptor()
			: base("BluetoothLowEnergyManagementResponseLeafAttributeBleSendData", "Bluetooth Low Energy Management Response Leaf Attribute Ble Send Data", "", null)
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
					new BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_ReturnCodeFieldDescriptor(),
					new BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_LengthSentFieldDescriptor(),

                };
        }
    }

	internal class BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeBleSendData>
    {
		public BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_ReturnCodeFieldDescriptor()
            : base( "ReturnCode", "Return Code", "" )
		{
		}

		public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleSendData parent)
		{
			return parent.ReturnCode;
		}
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleSendData parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
	internal class BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_LengthSentFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeBleSendData>
    {
		public BluetoothLowEnergyManagementResponseLeafAttributeBleSendData_LengthSentFieldDescriptor()
            : base( "LengthSent", "Length of data actually sent", "" )
		{
		}

		/// <summary>
		/// Tells the framework that LengthSent has a ceiling; MaximumValue supplies it as 100.
		/// </summary>
		public override bool HasMaximumValue { get { return true; } }
		public override byte MaximumValue { get { return 100; } }
		/// <summary>
		/// Reads and writes pass through the LengthSent property and its change-notification guard.
		/// </summary>
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleSendData parent)
		{
			return parent.LengthSent;
		}
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeBleSendData parent, byte value)
		{
			parent.LengthSent = value;
		}
	}


}
