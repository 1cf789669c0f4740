/*
 * Describes the AcmChecksumType enum as a non-flags byte enum with three entries: None at 0,
 * Header at 1 and Full at 2. The explicit IGetEntries form forwards to GetEntries, so both return
 * the same entries.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmChecksumType
	/// </summary>
	internal class _AcmChecksumType_Descriptor : EnumDescriptor<AcmChecksumType, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmChecksumType_Descriptor()
			: base("AcmChecksumType", "Acm Checksum Type", "", isFlags: false)
		{
		}

		#endregion Constructors

		#region Overriden Methods

		/// <summary>
		/// Gets the values of the enum
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The values run from 0 to 2 in array order, so each entry's position equals its
			// value.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("None", "None", "", 0),
				new EnumEntryDescriptor<byte>("Header", "Header", "", 1),
				new EnumEntryDescriptor<byte>("Full", "Full", "", 2),
			};
		}

		/// <summary>
		/// Forwards so that untyped callers get the same three entries.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
