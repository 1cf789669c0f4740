/*
 * Declares the byte-sized Wifi BSS types and a descriptor that publishes each member, with an
 * uppercase display name for all but Default.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Wifi bss type
	/// </summary>
	public enum WifiBssType : byte
	{
		Default = 0x00,
		
		/// <summary>
		/// Infrastructure
		/// </summary>
		Infrastructure = 0x01,
		
		/// <summary>
		/// Adhoc
		/// </summary>
		Adhoc = 0x02,
		
		/// <summary>
		/// any
		/// </summary>
		Any = 0x03
	};
	
	internal class _WifiBssType_Descriptor : EnumDescriptor<WifiBssType, byte>, IGetEntries
	{
		public _WifiBssType_Descriptor ()
		: base ("WifiBssType", "Wifi Bss Type")
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries ()
		{
			// There is one entry per enum member, with values 0x00 to 0x03 matching the
			// declarations above, so changes to the enum need matching edits here.
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Default", "Default", string.Empty, 0x00),
				new EnumEntryDescriptor<byte>("Infrastructure", "INFRASTRUCTURE", string.Empty, 0x01),
				new EnumEntryDescriptor<byte>("Adhoc", "ADHOC", string.Empty, 0x02),
				new EnumEntryDescriptor<byte>("Any", "ANY", string.Empty, 0x03)
			};
		}
		
		/// <summary>
		/// Explicit IGetEntries member that returns the same typed list.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries ()
		{
			return GetEntries ();
		}
	}
}
