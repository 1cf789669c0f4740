/*
 * Describes the AcmCertificationFileType enum as a non-flags byte enum with four entries: Crt at
 * 0, Der at 1, Pem at 2 and P12 at 3. GetEntries builds the entries, and the explicit IGetEntries
 * form returns the same ones to untyped callers.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmCertificationFileType
	/// </summary>
	internal class _AcmCertificationFileType_Descriptor : EnumDescriptor<AcmCertificationFileType, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmCertificationFileType_Descriptor()
			: base("AcmCertificationFileType", "Acm Certification File Type", "", isFlags: false)
		{
		}

		#endregion Constructors

		#region Overriden Methods

		/// <summary>
		/// Gets the values of the enum
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The values run from 0 to 3 in array order, so each entry's position equals its
			// value. A new array is built on every call.
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Crt", "Crt", "", 0),
				new EnumEntryDescriptor<byte>("Der", "Der", "", 1),
				new EnumEntryDescriptor<byte>("Pem", "Pem", "", 2),
				new EnumEntryDescriptor<byte>("P12", "P12", "", 3),
			};
		}

		/// <summary>
		/// Forwards to GetEntries through the untyped interface.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
