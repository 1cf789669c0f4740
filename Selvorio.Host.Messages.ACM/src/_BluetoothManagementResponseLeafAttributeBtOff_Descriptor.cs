/*
 * Describes the BtOff response leaf attribute for the metadata framework, exposing ReturnCode as
 * its only field. The field descriptor gets and sets the property on a supplied parent, so a
 * changed code raises the parent's change event.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
//--<auto_generated pack="false">--
	internal class _BluetoothManagementResponseLeafAttributeBtOff_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeBtOff>
	{
		
		/// <summary>
		/// The display name here spells the prefix as "BT"; the last argument is an empty
		/// description.
		/// </summary>
		public _BluetoothManagementResponseLeafAttributeBtOff_Descriptor() : base("BluetoothManagementResponseLeafAttributeBtOff", "Bluetooth Management Response Leaf Attribute BT Off", "", null) { }
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// A new one-entry array is built on each call.
			return new IFieldDescriptor[]
				{
				new BluetoothManagementResponseLeafAttributeBtOff_ReturnCodeFieldDescriptor(),	
				};
		}
	}
	internal class BluetoothManagementResponseLeafAttributeBtOff_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeBtOff>
	{
		public BluetoothManagementResponseLeafAttributeBtOff_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeBtOff parent)
		{
			return parent.ReturnCode;
		}
		/// <summary>
		/// Writes through the property, so an equal value raises no event.
		/// </summary>
		public override void SetValue(BluetoothManagementResponseLeafAttributeBtOff parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
//--</auto_generated>--
}
