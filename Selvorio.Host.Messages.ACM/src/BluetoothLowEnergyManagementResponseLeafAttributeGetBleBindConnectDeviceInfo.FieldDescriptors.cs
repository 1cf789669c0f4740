/*
 * Binds named fields of
 * BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo to typed getter and
 * setter pairs, so generic framework code can read and write them without knowing the class. Each
 * descriptor holds no state. Its constructor passes an internal name, a display label and an empty
 * description to FieldDescriptor, and GetValue and SetValue forward straight to the matching
 * property of the parent they are given. The SSID descriptors also override GetListInfo to report
 * their list bounds. Every accessor dereferences parent, so a null parent throws
 * NullReferenceException.
 */
namespace Selvorio.Host.Messages.ACM
{
	// BEGIN GENERATED FIELDS
	using System;
	using System.Collections.Generic;
	using Selvorio.MetaStructure.Framework;
	using Utilities;
	
	/// <summary>
	/// Exposes Ble2Mac as a MacAddress. SetValue stores through the property, so any checks in that
	/// property's setter also apply to writes made through this descriptor.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2MacFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		/// <summary>
		/// The first argument matches the property name exactly, the second is the spaced label for
		/// display, and the third, the description, is left empty.
		/// </summary>
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2MacFieldDescriptor()
			: base("Ble2Mac", "Ble2 Mac", "") { }
		
		public override MacAddress GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble2Mac;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, MacAddress value)
		{
			parent.Ble2Mac = value;
		}
	}
	
	/// <summary>
	/// The connect type is carried as a raw byte, so the descriptor passes any of the 256 values
	/// through unchanged in both directions.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2ConnectTypeFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble2ConnectTypeFieldDescriptor()
			: base("Ble2ConnectType", "Ble2 Connect Type", "") { }
		
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble2ConnectType;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
		{
			parent.Ble2ConnectType = value;
		}
	}
	
	/// <summary>
	/// The label spells the suffix as "ID" while the internal name stays Ble3Id, so only the
	/// displayed text differs from the Ssid labels' style.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3IdFieldDescriptor()
			: base("Ble3Id", "Ble3 ID", "") { }
		
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble3Id;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
		{
			parent.Ble3Id = value;
		}
	}
	
	/// <summary>
	/// Exposes the SSID as a list of bytes rather than a string, so this descriptor applies no text
	/// encoding or decoding on the way in or out.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3SsidFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3SsidFieldDescriptor()
			: base("Ble3Ssid", "Ble3 Ssid", "") { }
		
		public override IListFieldInfo GetListInfo()
		{
			// Passes 32 for both bounds, so the list length is fixed rather than variable, and
			// leaves the two remaining options null. The BroadcastNameSearch class below uses the
			// same 32, 32 pair with setters that reject any other count.
			return new ListFieldInfo<byte>(32, 32, null, null);
		}
		
		public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble3Ssid;
		}
		
		/// <summary>
		/// Hands the caller's list object straight to the property, and no copy is made at this
		/// level.
		/// </summary>
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, IList<byte> value)
		{
			parent.Ble3Ssid = value;
		}
	}
	
	/// <summary>
	/// Same MacAddress pass-through as Ble2Mac, bound to the Ble3 slot instead.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3MacFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3MacFieldDescriptor()
			: base("Ble3Mac", "Ble3 Mac", "") { }
		
		public override MacAddress GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble3Mac;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, MacAddress value)
		{
			parent.Ble3Mac = value;
		}
	}
	
	/// <summary>
	/// Raw connect-type byte for the Ble3 slot, passed through without any range check here.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3ConnectTypeFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble3ConnectTypeFieldDescriptor()
			: base("Ble3ConnectType", "Ble3 Connect Type", "") { }
		
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble3ConnectType;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
		{
			parent.Ble3ConnectType = value;
		}
	}
	
	/// <summary>
	/// Ble4 slot ID, with the same "ID" label spelling as Ble3Id.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4IdFieldDescriptor()
			: base("Ble4Id", "Ble4 ID", "") { }
		
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble4Id;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
		{
			parent.Ble4Id = value;
		}
	}
	
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4SsidFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4SsidFieldDescriptor()
			: base("Ble4Ssid", "Ble4 Ssid", "") { }
		
		/// <summary>
		/// Same fixed 32, 32 bounds as the Ble3 SSID, so both slots advertise identical list shapes
		/// to generic consumers.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(32, 32, null, null);
		}
		
		public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble4Ssid;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, IList<byte> value)
		{
			parent.Ble4Ssid = value;
		}
	}
	
	/// <summary>
	/// Ble4 MAC accessor. Reads return the property's current value, and writes replace it through
	/// the property.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4MacFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4MacFieldDescriptor()
			: base("Ble4Mac", "Ble4 Mac", "") { }
		
		public override MacAddress GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble4Mac;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, MacAddress value)
		{
			parent.Ble4Mac = value;
		}
	}
	
	/// <summary>
	/// Ble4 connect type as a raw byte, with the same pass-through behaviour as the Ble2 and Ble3
	/// connect types.
	/// </summary>
	internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4ConnectTypeFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo>
	{
		public BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo_Ble4ConnectTypeFieldDescriptor()
			: base("Ble4ConnectType", "Ble4 Connect Type", "") { }
		
		public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent)
		{
			return parent.Ble4ConnectType;
		}
		
		public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo parent, byte value)
		{
			parent.Ble4ConnectType = value;
		}
	}
	//// END GENERATED FIELDS
}
