/*
 * Describes the AcmBtConnectionStatus enum as a non-flags byte enum with two entries: Disconnected
 * at 0 and Connected at 1. GetEntries builds the entries, and the explicit IGetEntries form
 * forwards to it for untyped callers.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmBtConnectionStatus
	/// </summary>
	internal class _AcmBtConnectionStatus_Descriptor : EnumDescriptor<AcmBtConnectionStatus, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmBtConnectionStatus_Descriptor()
			: base("AcmBtConnectionStatus", "Acm Bt Connection Status", "", isFlags: false)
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
				new EnumEntryDescriptor<byte>("Disconnected", "Disconnected", "", 0),
				new EnumEntryDescriptor<byte>("Connected", "Connected", "", 1),
			};
		}

		/// <summary>
		/// Returns the same two entries through the untyped interface.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
