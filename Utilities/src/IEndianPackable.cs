namespace Utilities
{
    /// <summary>
    /// An object that can both write itself to and read itself from an endian binary stream. Pack
    /// and Unpack must use the same layout, so that Unpack reads back what Pack wrote.
    /// </summary>
    public interface IEndianPackable : IEndianWritable, IEndianReadable
    {
    }
}
