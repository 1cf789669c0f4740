/*
 * Describes the GpioSet attribute to the meta-structure framework: a structure descriptor with a
 * name and a display name, and one field descriptor that reads and writes GpioNumber on a given
 * instance through its public property.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet>
	{
		public _BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet","Bluetooth Management Request Leaf Attribute  Acm Tm Switch Gpio Set", "", null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
            // Builds a new array on every call; its single entry is the only payload field.
            return new IFieldDescriptor[]
            {
                   new BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet_GpioNumberFieldDescriptor()
            };
		}		
	}
	internal class BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet_GpioNumberFieldDescriptor : FieldDescriptor<byte,BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet>
	{
		public BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet_GpioNumberFieldDescriptor() : base("GpioNumber","Gpio Number","")
		{ }
		
		public override byte GetValue(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet parent)
		{
			return parent.GpioNumber;
		}

		public override void SetValue(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet parent, byte value)
		{
			// Assigns through the property, so an unchanged value raises no PropertyChanged.
			parent.GpioNumber = value;
		}
	}
}
