/*
 * Read-only field descriptor for the Length of a SetAdvertisementName request attribute. It reads
 * the count derived from AdvName and reports that the value cannot be set.
 */
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_LengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName>
	{
		public BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_LengthFieldDescriptor()
			: base("Length", "Length", "")
		{

		}
		
		
		public override byte GetValue( BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName parent )
		{
			return parent.Length;
		}		

		/// <summary>
		/// False because Length has no setter: it always follows the list count, and only changing
		/// AdvName changes it.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}
	}
}
