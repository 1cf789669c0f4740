/*
 * Base for built-in type descriptors: no length field, and the description is "Primitive Type: "
 * plus the long name, e.g. "Primitive Type: IPv4 Address".
 */
using System;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.MetaStructure.Framework.WellKnownTypeDesc
{
    abstract class WellKnownStructureDescriptorBase<T> : StructureDescriptor<T>
        where T : new()
    {
        public WellKnownStructureDescriptorBase(string shortName, string longName)
            : base(shortName, longName, "Primitive Type: " + longName, null)
        {
        }
    }
}
