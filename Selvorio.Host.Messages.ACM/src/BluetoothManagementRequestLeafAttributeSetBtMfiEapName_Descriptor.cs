/*
 * Describes the SetBtMfiEapName leaf attribute to the MetaStructure framework with two fields in
 * wire order: the derived length and the byte list. The length descriptor is read-only and limited
 * to 0 to 127. The list descriptor links itself to a fresh length descriptor through its list
 * info.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using Selvorio.MetaStructure;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeSetBtMfiEapName_Descriptor
		: Selvorio.MetaStructure.Framework.StructureDescriptor<BluetoothManagementRequestLeafAttributeSetBtMfiEapName>
	{
		public _BluetoothManagementRequestLeafAttributeSetBtMfiEapName_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeSetBtMfiEapName", "Bluetooth Management Request Leaf Attribute  Set Bt Mfi Eap Name", "", null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order matches Pack and UnpackClassifiedFields: the length byte comes before the
			// bytes it counts.
			return new IFieldDescriptor[] {
				new BluetoothManagementRequestLeafAttributeSetBtMfiEapName_EapNameLengthFieldDescriptor(),
				new BluetoothManagementRequestLeafAttributeSetBtMfiEapName_EapNameStringFieldDescriptor(),
			};
		}
	}

	internal class BluetoothManagementRequestLeafAttributeSetBtMfiEapName_EapNameLengthFieldDescriptor
		: FieldDescriptor<Byte, BluetoothManagementRequestLeafAttributeSetBtMfiEapName>
	{
		public BluetoothManagementRequestLeafAttributeSetBtMfiEapName_EapNameLengthFieldDescriptor()
			: base("EapNameLength", "EAP Name Length", "")
		{
		}
		public override bool HasMinimumValue { get { return true; } }
		public override Byte MinimumValue { get { return Convert.ToByte(0); } }
		public override bool HasMaximumValue { get { return true; } }
		/// <summary>
		/// The declared maximum is 127, although the byte prefix could hold up to 255. Nothing in
		/// the class itself enforces the limit.
		/// </summary>
		public override Byte MaximumValue { get { return Convert.ToByte(127); } }
		/// <summary>
		/// Read-only because the value is derived from the list's Count; it changes only when
		/// EapNameString changes.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
		public override Byte GetValue(BluetoothManagementRequestLeafAttributeSetBtMfiEapName parent)
		{
			return parent.EapNameLength;
		}
	}
	internal class BluetoothManagementRequestLeafAttributeSetBtMfiEapName_EapNameStringFieldDescriptor
		: FieldDescriptor<IList<Byte>, BluetoothManagementRequestLeafAttributeSetBtMfiEapName>
	{
		public BluetoothManagementRequestLeafAttributeSetBtMfiEapName_EapNameStringFieldDescriptor()
			: base("EapNameString", "EAP Name String", "")
		{
		}
		public override IListFieldInfo GetListInfo()
		{
			// Pairs the list with the EapNameLength descriptor, leaving the other three
			// ListFieldInfo arguments null.
			return new ListFieldInfo<Byte>(null, null, new BluetoothManagementRequestLeafAttributeSetBtMfiEapName_EapNameLengthFieldDescriptor(), null);
		}
		public override IList<Byte> GetValue(BluetoothManagementRequestLeafAttributeSetBtMfiEapName parent)
		{
			return parent.EapNameString;
		}
		public override void SetValue(BluetoothManagementRequestLeafAttributeSetBtMfiEapName parent, IList<Byte> value)
		{
			// Goes through the setter, so null throws and a different list object raises
			// PropertyChanged.
			parent.EapNameString =
				value;
		}
	}
}
