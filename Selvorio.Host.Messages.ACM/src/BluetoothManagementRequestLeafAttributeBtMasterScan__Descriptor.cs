/*
 * Describes BtMasterScan to the meta-structure framework as a structure with two fields. Each
 * field has its own descriptor class, typed to that field's type, which gets and sets the value
 * through the instance's public property, so setter rules such as the unchanged-value shortcut
 * still apply.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeBtMasterScan_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeBtMasterScan>
	{
		public _BluetoothManagementRequestLeafAttributeBtMasterScan_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeBtMasterScan","Bluetooth Management Request Leaf Attribute  Bt Master Scan", "", null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
            // ScanMode is listed before Duration, the same order used by Pack and
            // UnpackClassifiedFields.
            return new IFieldDescriptor[]
            {
                   new BluetoothManagementRequestLeafAttributeBtMasterScan_ScanModeFieldDescriptor(),
                  new BluetoothManagementRequestLeafAttributeBtMasterScan_DurationFieldDescriptor()
            };
		}		
	}
	internal class BluetoothManagementRequestLeafAttributeBtMasterScan_ScanModeFieldDescriptor : FieldDescriptor<AcmBtScanMode,BluetoothManagementRequestLeafAttributeBtMasterScan>
	{
		public BluetoothManagementRequestLeafAttributeBtMasterScan_ScanModeFieldDescriptor() : base("ScanMode","Scan Mode","")
		{ }
		
		/// <summary>
		/// Returns the typed enum value, not the byte that Pack writes.
		/// </summary>
		public override AcmBtScanMode GetValue(BluetoothManagementRequestLeafAttributeBtMasterScan parent)
		{
			return parent.ScanMode;
		}

		public override void SetValue(BluetoothManagementRequestLeafAttributeBtMasterScan parent, AcmBtScanMode value)
		{
			parent.ScanMode = value;
		}
	}
	internal class BluetoothManagementRequestLeafAttributeBtMasterScan_DurationFieldDescriptor : FieldDescriptor<byte,BluetoothManagementRequestLeafAttributeBtMasterScan>
	{
		public BluetoothManagementRequestLeafAttributeBtMasterScan_DurationFieldDescriptor() : base("Duration","Duration","")
		{ }
		
		public override byte GetValue(BluetoothManagementRequestLeafAttributeBtMasterScan parent)
		{
			return parent.Duration;
		}

		public override void SetValue(BluetoothManagementRequestLeafAttributeBtMasterScan parent, byte value)
		{
			// An unchanged Duration raises no PropertyChanged, because the property setter returns
			// early.
			parent.Duration = value;
		}
	}
}
