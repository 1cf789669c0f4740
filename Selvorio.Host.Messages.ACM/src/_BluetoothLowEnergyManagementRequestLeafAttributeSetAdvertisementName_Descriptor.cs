/*
 * Structure descriptor for the SetAdvertisementName request attribute. It lists two field
 * descriptors, Length and AdvName, for generic inspection.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_Descriptor()
			: base("BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName", "Bluetooth Low Energy Management Request Leaf Attribute Set Advertisement Name", "")
		{

		}

		/// <summary>
		/// Builds a new array each call, with Length before AdvName. That is the order in which
		/// Pack writes the count byte and the name bytes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_LengthFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_AdvNameFieldDescriptor(),
			};
		}
	}
}
