/*
 * Describes the eight fields of the Set BLE Broadcast Name Search request structure so framework
 * code can enumerate and access them generically. Each of the four slots has a byte Id descriptor
 * and a byte-list Ssid descriptor, and GetFields returns them in slot order, Id before Ssid. Every
 * Ssid descriptor reports a list of exactly 32 bytes through GetListInfo, which fits the
 * structure's 132 specific bytes: 4 × (1 + 32). All getters and setters forward to the structure's
 * properties, so the property setters' checks apply.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
	{
		public _BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Descriptor() : base("BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch",
			"Bluetooth Low Energy Management Request Leaf Attribute Set BLE Broadcast Name Search",
			"",
				null
                 )
		{
		}

        public override IEnumerable<IFieldDescriptor> GetFields()
	    {
	        // A new array is built on each call; its order, Ble1Id, Ble1Ssid through Ble4Id,
	        // Ble4Ssid, is the same order in which the structure packs and unpacks these fields.
	        return new IFieldDescriptor[]
	        {
	            new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble1IdFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble1SsidFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble2IdFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble2SsidFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble3IdFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble3SsidFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble4IdFieldDescriptor(),
				new BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble4SsidFieldDescriptor()	        };
	    }

    }
    /// <summary>
    /// Byte Id for the first slot; values run 0 to 255 and default to 0 in a new structure.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble1IdFieldDescriptor :  FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble1IdFieldDescriptor() : base("Ble1Id", "Ble1 Id", "")
        {
        }
                                                
		                              		    
		public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    return parent.Ble1Id;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, byte value)
		{
		    parent.Ble1Id = value;
		}

    }
    
    /// <summary>
    /// Exposes the first slot's 32-byte Ssid list as an IList&lt;byte&gt; field.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble1SsidFieldDescriptor :  FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble1SsidFieldDescriptor() : base("Ble1Ssid", "Ble1 Ssid", "")
        {
        }
               
		public override IListFieldInfo GetListInfo()
        {
         	// Both size arguments are 32, the same pair the structure's constructor passes to the
         	// BoundedList it creates for this list.
         	return new ListFieldInfo<byte>
			(
				new int?(32),
				new int?(32),
				null,
				null
			)
				;
        }

		                              		    
		/// <summary>
		/// Returns the structure's own list, not a copy, so writing an element through the result
		/// changes the structure.
		/// </summary>
		public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    return parent.Ble1Ssid;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, IList<byte> value)
		{
		    // Routed through the Ble1Ssid setter: the same list instance is ignored, null throws
		    // ArgumentNullException, and a list whose count is not 32, such as 31, throws
		    // ArgumentException.
		    parent.Ble1Ssid = value;
		}

    }
    
    /// <summary>
    /// Byte Id for the second slot, handled exactly like the first slot's Id.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble2IdFieldDescriptor :  FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble2IdFieldDescriptor() : base("Ble2Id", "Ble2 Id", "")
        {
        }
                                                
		                              		    
		public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    return parent.Ble2Id;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, byte value)
		{
		    // Equal values raise no PropertyChanged event, because the Ble2Id setter returns early
		    // when nothing changes.
		    parent.Ble2Id = value;
		}

    }
    
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble2SsidFieldDescriptor :  FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble2SsidFieldDescriptor() : base("Ble2Ssid", "Ble2 Ssid", "")
        {
        }
               
		public override IListFieldInfo GetListInfo()
        {
         	// Same 32-entry shape as every other Ssid list; the four lists and four Ids together
         	// make up 4 × 33 = 132 bytes.
         	return new ListFieldInfo<byte>
			(
				new int?(32),
				new int?(32),
				null,
				null
			)
				;
        }

		                              		    
		public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    return parent.Ble2Ssid;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, IList<byte> value)
		{
		    // A null list or one of the wrong size is rejected by the Ble2Ssid setter, and the old
		    // list stays in place.
		    parent.Ble2Ssid = value;
		}

    }
    
    /// <summary>
    /// Third slot's Id, read by UnpackClassifiedFields directly after the second slot's 32 Ssid
    /// bytes.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble3IdFieldDescriptor :  FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble3IdFieldDescriptor() : base("Ble3Id", "Ble3 Id", "")
        {
        }
                                                
		                              		    
		public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    return parent.Ble3Id;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, byte value)
		{
		    parent.Ble3Id = value;
		}

    }
    
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble3SsidFieldDescriptor :  FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble3SsidFieldDescriptor() : base("Ble3Ssid", "Ble3 Ssid", "")
        {
        }
               
		public override IListFieldInfo GetListInfo()
        {
         	// Reports the third slot's list as fixed at 32 bytes, matching the loops in Pack and
         	// UnpackClassifiedFields, which run to the list's Count.
         	return new ListFieldInfo<byte>
			(
				new int?(32),
				new int?(32),
				null,
				null
			)
				;
        }

		                              		    
		public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    // Hands out the live third-slot list, as the other Ssid getters do.
		    return parent.Ble3Ssid;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, IList<byte> value)
		{
		    parent.Ble3Ssid = value;
		}

    }
    
    /// <summary>
    /// Fourth and last slot's Id; it is packed after the third slot's Ssid and before the final
    /// Ssid list.
    /// </summary>
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble4IdFieldDescriptor :  FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble4IdFieldDescriptor() : base("Ble4Id", "Ble4 Id", "")
        {
        }
                                                
		                              		    
		public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    return parent.Ble4Id;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, byte value)
		{
		    parent.Ble4Id = value;
		}

    }
    
    internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble4SsidFieldDescriptor :  FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch>
    {
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch_Ble4SsidFieldDescriptor() : base("Ble4Ssid", "Ble4 Ssid", "")
        {
        }
               
		public override IListFieldInfo GetListInfo()
        {
         	// The last Ssid list has the same 32-byte bounds, so the specific part of the
         	// structure ends after 132 bytes.
         	return new ListFieldInfo<byte>
			(
				new int?(32),
				new int?(32),
				null,
				null
			)
				;
        }

		                              		    
		public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent)
		{
		    return parent.Ble4Ssid;
		}

		public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch parent, IList<byte> value)
		{
		    // Like the other Ssid setters, this goes through the property, so validation and
		    // change notification happen here too.
		    parent.Ble4Ssid = value;
		}

    }
    
                    
}
