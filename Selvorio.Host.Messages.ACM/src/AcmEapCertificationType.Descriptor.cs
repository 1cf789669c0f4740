/*
 * Describes the AcmEapCertificationType enum as a non-flags byte enum with four entries: CA at 0,
 * Client at 1, PrivateKey at 2 and PrivateKeyPassword at 3. GetEntries builds the entries, and the
 * explicit IGetEntries form returns the same ones to untyped callers.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	#region Descriptors

	/// <summary>
	///		AcmEapCertificationType
	/// </summary>
	internal class _AcmEapCertificationType_Descriptor : EnumDescriptor<AcmEapCertificationType, byte>, IGetEntries
	{
		#region Constructors

		/// <summary>
		/// public constructor
		/// </summary>
		public _AcmEapCertificationType_Descriptor()
			: base("AcmEapCertificationType", "Acm Eap Certification Type", "", isFlags: false)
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
				new EnumEntryDescriptor<byte>("CA", "CA", "", 0),
				new EnumEntryDescriptor<byte>("Client", "Client ", "", 1),
				new EnumEntryDescriptor<byte>("PrivateKey", "Private Key", "", 2),
				new EnumEntryDescriptor<byte>("PrivateKeyPassword", "Private Key Password", "", 3),
			};
		}

		/// <summary>
		/// Forwards to GetEntries so that the untyped interface yields the same four entries.
		/// </summary>
		IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
		{
			return GetEntries();
		}
		#endregion Overriden Methods
	}
	#endregion Descriptors
}
