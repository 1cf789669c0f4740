/*
 * Extends an element set with its messages and a string-to-string Kvp dictionary.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IMessageSet : IElementSet, IDescribed
    {
        IEnumerable<IMessageDescriptor> GetMessages();
        Dictionary<string, string> Kvp { get; }
    }
}
