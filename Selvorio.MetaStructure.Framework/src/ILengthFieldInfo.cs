/*
 * Describes a length field through the field itself, an integer Add amount and option flags, and
 * it can fetch unparsed bytes from a parent object.
 */
using System.Collections.Generic;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
    public interface ILengthFieldInfo
    {
        IFieldDescriptor Field { get; }
        int Add { get; }
        LengthFieldOptions Options { get; }

        IList<byte> GetUnparsedBytes (object parent);
    }
}
