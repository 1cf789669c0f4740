/*
 * Describes the AcmBranch enum as a non-flags byte enum and gives each branch value a name and a
 * display label. GetEntries builds the entry array, and the explicit IGetEntries form returns the
 * same entries to callers that use the untyped interface.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmBranch
	/// </summary>
	internal class _AcmBranch_Descriptor : EnumDescriptor<AcmBranch, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmBranch_Descriptor()
			: base("AcmBranch", "Acm Branch", "", isFlags: false)
		{
		}

		#endregion Constructors

		#region Overriden Methods

		/// <summary>
		/// Gets the values of the enum
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Array order is not value order: after 0 through 7 come 128 and 129, and 9 comes
			// last. No entry has the value 8, so an entry's position in the array does not equal
			// its value.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("ConfirmationMessage", "Confirmation Message", "", 0),
				new EnumEntryDescriptor<byte>("SystemManagement", "System Management", "", 1),
				new EnumEntryDescriptor<byte>("WifiManagement", "Wifi Management", "", 2),
				new EnumEntryDescriptor<byte>("NetworkManagement", "Network Management", "", 3),
				new EnumEntryDescriptor<byte>("BluetoothManagement", "Bluetooth Management", "", 4),
				new EnumEntryDescriptor<byte>("BluetoothLowEnergyManagement", "Bluetooth Low Energy Management", "", 5),
				new EnumEntryDescriptor<byte>("EthernetDataManagement", "Ethernet Data Management", "", 6),
				new EnumEntryDescriptor<byte>("HttpManagement", "HTTP Management", "", 7),
				new EnumEntryDescriptor<byte>("CcpManagement", "CCP Management", "", 128),
				new EnumEntryDescriptor<byte>("OssAliyunManagement", "Oss Aliyun Management", "", 129),
				new EnumEntryDescriptor<byte>("MqttManagement", "MQTT Management", "", 9),
			};
		}

		/// <summary>
		/// Forwards to GetEntries so the untyped interface yields the same eleven entries.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
