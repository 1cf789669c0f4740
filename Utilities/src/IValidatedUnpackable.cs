/*
 * Unpacks from a reader or a byte array and reports the outcome as a ValidatedUnpackResult.
 */
namespace Utilities
{
	public interface IValidatedUnpackable
	{
		ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader);

		ValidatedUnpackResult ValidatedUnpack(byte[] bytes);
	}
}
