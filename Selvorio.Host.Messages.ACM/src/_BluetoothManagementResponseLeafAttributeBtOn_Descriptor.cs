/*
 * Describes the BtOn response leaf attribute for the metadata framework, with ReturnCode as its
 * single field. The field descriptor gets and sets the property on the parent it receives, so a
 * changed value raises the parent's change event.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
//--<auto_generated pack="false">--
	internal class _BluetoothManagementResponseLeafAttributeBtOn_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeBtOn>
	{
		
		/// <summary>
		/// The display name uses "BT"; the third argument is an empty description.
		/// </summary>
		public _BluetoothManagementResponseLeafAttributeBtOn_Descriptor() : base("BluetoothManagementResponseLeafAttributeBtOn", "Bluetooth Management Response Leaf Attribute BT On", "", null) { }
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// A fresh one-element array is returned on every call.
			return new IFieldDescriptor[]
				{
				new BluetoothManagementResponseLeafAttributeBtOn_ReturnCodeFieldDescriptor(),	
				};
		}
	}
	internal class BluetoothManagementResponseLeafAttributeBtOn_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeBtOn>
	{
		public BluetoothManagementResponseLeafAttributeBtOn_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeBtOn parent)
		{
			return parent.ReturnCode;
		}
		/// <summary>
		/// Assigns through the property, so an unchanged code raises no notification.
		/// </summary>
		public override void SetValue(BluetoothManagementResponseLeafAttributeBtOn parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
//--</auto_generated>--
}
