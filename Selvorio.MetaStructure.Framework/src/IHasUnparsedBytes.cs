/*
 * Exposes, as a list of bytes, the bytes that a type left unparsed.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IHasUnparsedBytes
	{
		IList<byte> GetUnparsedBytes ();
	}
}
