/*
 * Describes the AcmDhcpStatus enum, labelled "Acm DHCP Status", as a non-flags byte enum with two
 * entries: Disabled at 0 and Enabled at 1. The explicit IGetEntries form forwards to GetEntries,
 * so both return the same entries.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmDhcpStatus
	/// </summary>
	internal class _AcmDhcpStatus_Descriptor : EnumDescriptor<AcmDhcpStatus, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmDhcpStatus_Descriptor()
			: base("AcmDhcpStatus", "Acm DHCP Status", "", isFlags: false)
		{
		}

		#endregion Constructors

		#region Overriden Methods

		/// <summary>
		/// Gets the values of the enum
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// A new two-entry array is built on every call.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Disabled", "Disabled", "", 0),
				new EnumEntryDescriptor<byte>("Enabled", "Enabled", "", 1),
			};
		}

		/// <summary>
		/// Forwards so that untyped callers get the same entries.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
