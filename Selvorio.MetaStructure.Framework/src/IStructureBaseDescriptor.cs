
/*
 * Extends the custom type descriptor with length field information for a structure.
 */
namespace Selvorio.MetaStructure.Framework
{
	public interface IStructureBaseDescriptor : ICustomTypeDescriptor
	{
        ILengthFieldInfo LengthFieldInfo { get; }
    }
}
