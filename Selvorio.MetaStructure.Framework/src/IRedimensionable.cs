/*
 * Resizes to a given number of entries, and one overload also takes a Type for the entries.
 */
using System;

namespace Selvorio.MetaStructure.Framework
{
	public interface IRedimensionable
	{
		void Redimension (int numEntries);
        void Redimension (int numEntries, Type defaultType);
    }
}
