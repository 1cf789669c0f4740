/*
 * Describes the BtMasterConnect response leaf attribute for the metadata framework, with
 * ReturnCode as its only listed field. The field descriptor gets and sets the property on the
 * parent passed in, letting generic code handle the value. Writes go through the property, so the
 * parent's change event fires only on a real change.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
//--<auto_generated pack="false">--
	internal class _BluetoothManagementResponseLeafAttributeBtMasterConnect_Descriptor : StructureDescriptor<BluetoothManagementResponseLeafAttributeBtMasterConnect>
	{
		
		/// <summary>
		/// The arguments are the type name, the display name and a blank description.
		/// </summary>
		public _BluetoothManagementResponseLeafAttributeBtMasterConnect_Descriptor() : base("BluetoothManagementResponseLeafAttributeBtMasterConnect", "Bluetooth Management Response Leaf Attribute Bt Master Connect", "", null) { }
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// A fresh one-entry array is built per call.
			return new IFieldDescriptor[]
				{
				new BluetoothManagementResponseLeafAttributeBtMasterConnect_ReturnCodeFieldDescriptor(),	
				};
		}
	}
	internal class BluetoothManagementResponseLeafAttributeBtMasterConnect_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothManagementResponseLeafAttributeBtMasterConnect>
	{
		public BluetoothManagementResponseLeafAttributeBtMasterConnect_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }
		public override AcmReturnCode GetValue(BluetoothManagementResponseLeafAttributeBtMasterConnect parent)
		{
			return parent.ReturnCode;
		}
		/// <summary>
		/// Uses the property, so an equal value is ignored and a new one raises PropertyChanged.
		/// </summary>
		public override void SetValue(BluetoothManagementResponseLeafAttributeBtMasterConnect parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
//--</auto_generated>--
}
