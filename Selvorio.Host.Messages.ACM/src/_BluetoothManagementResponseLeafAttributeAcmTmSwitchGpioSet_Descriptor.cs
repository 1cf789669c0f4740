/*
 * Describes the AcmTmSwitchGpioSet response leaf attribute for the metadata framework and lists
 * its only field, ReturnCode. The field descriptor gets and sets that property on whatever parent
 * it is given, so generic code can read or change the code without knowing the concrete type.
 * Because SetValue goes through the property, the parent's change notification still fires.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
//--<auto_generated pack="false">--
	internal class _BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet>
	{
		
		/// <summary>
		/// The arguments are the type name, the display name and an empty description.
		/// </summary>
		public _BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet_Descriptor() : base("BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet", "Bluetooth Management Response Leaf Attribute Acm Tm Switch Gpio Set", "", null) { }
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// A new one-element array is built on every call.
			return new IFieldDescriptor[]
				{
				new BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet_ReturnCodeFieldDescriptor(),	
				};
		}
	}
	internal class BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet>
	{
		public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet parent)
		{
			return parent.ReturnCode;
		}
		/// <summary>
		/// Assigns through the property, so an unchanged code raises no notification.
		/// </summary>
		public override void SetValue(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
//--</auto_generated>--
}
