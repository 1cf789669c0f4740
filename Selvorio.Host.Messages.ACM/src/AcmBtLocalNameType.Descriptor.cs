/*
 * Describes the AcmBtLocalNameType enum as a non-flags byte enum with two entries: Shortened at 8
 * and Complete at 9. The explicit IGetEntries form forwards to GetEntries, so both return the same
 * entries.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmBtLocalNameType
	/// </summary>
	internal class _AcmBtLocalNameType_Descriptor : EnumDescriptor<AcmBtLocalNameType, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmBtLocalNameType_Descriptor()
			: base("AcmBtLocalNameType", "Acm Bt Local Name Type", "", isFlags: false)
		{
		}

		#endregion Constructors

		#region Overriden Methods

		/// <summary>
		/// Gets the values of the enum
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The values start at 8, so no entry has the value 0, and an entry's position in the
			// array does not equal its value.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Shortened", "Shortened", "", 8),
				new EnumEntryDescriptor<byte>("Complete", "Complete", "", 9),
			};
		}

		/// <summary>
		/// Forwards so that untyped callers get the same two entries.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
