/*
 * Adds packing to and unpacking from a byte array to the endian-packable contract.
 */
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public interface IBytePackable : IEndianPackable
    {
		byte[] Pack ();

		void Unpack (byte[] bytes);
	}
}
