/*
 * Describes the AcmBtScanMode enum as a non-flags byte enum with two entries: General at 1 and
 * Limited at 2. The explicit IGetEntries form forwards to GetEntries, so both return the same
 * entries.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmBtScanMode
	/// </summary>
	internal class _AcmBtScanMode_Descriptor : EnumDescriptor<AcmBtScanMode, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmBtScanMode_Descriptor()
			: base("AcmBtScanMode", "Acm Bt Scan Mode", "", isFlags: false)
		{
		}

		#endregion Constructors

		#region Overriden Methods

		/// <summary>
		/// Gets the values of the enum
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The values start at 1, so no entry has the value 0, and each position is one less
			// than its value.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("General", "General", "", 1),
				new EnumEntryDescriptor<byte>("Limited", "Limited", "", 2),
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
