/*
 * Field descriptor for the AdvName byte list of a SetAdvertisementName request attribute. It gives
 * get and set access by name, shows the list in Value display mode, and links the list to its
 * Length field through GetListInfo.
 */
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
	internal class BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_AdvNameFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName>
	{
		public BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_AdvNameFieldDescriptor()
			: base("AdvName", "Adv Name", "")
		{

		}
		
		/// <summary>
		/// Value mode, the same mode WriteDescription passes when printing Adv Name.
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Value;
			}
		}
		/// <summary>
		/// The only non-null argument is a new Length field descriptor, the field Pack writes as
		/// this list's count prefix.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, new BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName_LengthFieldDescriptor(), null );
		}
		
		public override IList<byte> GetValue( BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName parent )
		{
			return parent.AdvName;
		}		

		/// <summary>
		/// Goes through the AdvName property, so null throws and replacing the list raises
		/// PropertyChanged.
		/// </summary>
		public override void SetValue( BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName parent, IList<byte> value )
		{
			parent.AdvName = value;
		}

	}
}
