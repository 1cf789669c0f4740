/*
 * Describes the AcmBindOption enum to the metadata framework as a non-flags byte enum with two
 * named entries: Default at 0 and Dedicate at 1. GetEntries builds these entries, and the explicit
 * IGetEntries form returns the same ones.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmBindOption
	/// </summary>
	internal class _AcmBindOption_Descriptor : EnumDescriptor<AcmBindOption, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmBindOption_Descriptor()
			: base("AcmBindOption", "Acm Bind Option", "", isFlags: false)
		{
		}

		#endregion Constructors

		#region Overriden Methods

		/// <summary>
		/// Gets the values of the enum
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// A new array is built on every call.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Default", "Default", "", 0),
				new EnumEntryDescriptor<byte>("Dedicate", "Dedicate", "", 1),
			};
		}

		/// <summary>
		/// Forwards to GetEntries so that callers using the untyped interface see the same entries.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
