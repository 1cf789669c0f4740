/*
 * Describes the BtMasterScan response leaf attribute for the metadata framework, listing
 * ReturnCode as its single field. The field descriptor reads and writes that property on a given
 * parent instance. Because SetValue calls the property setter, the parent only raises
 * PropertyChanged when the code actually changes.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
//--<auto_generated pack="false">--
	internal class _BluetoothManagementResponseLeafAttributeBtMasterScan_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeBtMasterScan>
	{
		
		/// <summary>
		/// The type name, the display name and an empty description.
		/// </summary>
		public _BluetoothManagementResponseLeafAttributeBtMasterScan_Descriptor() : base("BluetoothManagementResponseLeafAttributeBtMasterScan", "Bluetooth Management Response Leaf Attribute Bt Master Scan", "", null) { }
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Returns a new one-element array on every call.
			return new IFieldDescriptor[]
				{
				new BluetoothManagementResponseLeafAttributeBtMasterScan_ReturnCodeFieldDescriptor(),	
				};
		}
	}
	internal class BluetoothManagementResponseLeafAttributeBtMasterScan_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeBtMasterScan>
	{
		public BluetoothManagementResponseLeafAttributeBtMasterScan_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeBtMasterScan parent)
		{
			return parent.ReturnCode;
		}
		/// <summary>
		/// The property setter is used, so change notification still applies.
		/// </summary>
		public override void SetValue(BluetoothManagementResponseLeafAttributeBtMasterScan parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
//--</auto_generated>--
}
