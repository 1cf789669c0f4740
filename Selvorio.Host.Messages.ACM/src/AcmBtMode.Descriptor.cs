/*
 * Describes the AcmBtMode enum as a non-flags byte enum with three entries: Slave at 0, Master at
 * 1 and Hybrid at 2. The explicit IGetEntries form forwards to GetEntries, so both return the same
 * entries.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmBtMode
	/// </summary>
	internal class _AcmBtMode_Descriptor : EnumDescriptor<AcmBtMode, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmBtMode_Descriptor()
			: base("AcmBtMode", "Acm Bt Mode", "", isFlags: false)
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
				new EnumEntryDescriptor<byte>("Slave", "Slave", "", 0),
				new EnumEntryDescriptor<byte>("Master", "Master", "", 1),
				new EnumEntryDescriptor<byte>("Hybrid", "Hybrid", "", 2),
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
