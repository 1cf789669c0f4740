/*
 * Describes the BtDisconnect response leaf attribute for the metadata framework, exposing
 * ReturnCode as its one field. The field descriptor reads and writes the property on a supplied
 * parent instance. Since SetValue uses the property setter, setting an equal value does nothing
 * and a different one raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
//--<auto_generated pack="false">--
	internal class _BluetoothManagementResponseLeafAttributeBtDisconnect_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeBtDisconnect>
	{
		
		/// <summary>
		/// The type name, then the display name, then an empty description.
		/// </summary>
		public _BluetoothManagementResponseLeafAttributeBtDisconnect_Descriptor() : base("BluetoothManagementResponseLeafAttributeBtDisconnect", "Bluetooth Management Response Leaf Attribute Bt Disconnect", "", null) { }
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Each call returns a fresh array holding one descriptor.
			return new IFieldDescriptor[]
				{
				new BluetoothManagementResponseLeafAttributeBtDisconnect_ReturnCodeFieldDescriptor(),	
				};
		}
	}
	internal class BluetoothManagementResponseLeafAttributeBtDisconnect_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeBtDisconnect>
	{
		public BluetoothManagementResponseLeafAttributeBtDisconnect_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeBtDisconnect parent)
		{
			return parent.ReturnCode;
		}
		/// <summary>
		/// Goes through the property setter rather than the field, so change notification applies.
		/// </summary>
		public override void SetValue(BluetoothManagementResponseLeafAttributeBtDisconnect parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
//--</auto_generated>--
}
