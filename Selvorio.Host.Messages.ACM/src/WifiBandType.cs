/*
 * Defines the one-byte Wifi band values and a descriptor that lists each member's name, display
 * name and value for the metadata framework.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Wifi band type
	/// </summary>
	public enum WifiBandType : byte
	{
		Default = 0x00,
		
		Band_5G = 0x01,
		
		Band_2_4G = 0x02
	};
	
	internal class _WifiBandType_Descriptor : EnumDescriptor<WifiBandType, byte>, IGetEntries
	{
		public _WifiBandType_Descriptor ()
		: base ("WifiBandType", "Wifi Band Type")
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries ()
		{
			// These entries mirror the enum values 0x00 to 0x02 and must be updated along with it;
			// the third argument is left empty.
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Default", "Default", string.Empty, 0x00),
				new EnumEntryDescriptor<byte>("Band_5G", "Band_5G", string.Empty, 0x01),
				new EnumEntryDescriptor<byte>("Band_2_4G", "Band_2_4G", string.Empty, 0x02)
			};
		}
		
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries ()
		{
			return GetEntries ();
		}
	}
}
