/*
 * Describes an enumeration type by its underlying base type, a flags marker and its entries, and
 * it can look up an entry by value.
 */
using System;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public interface IEnumDescriptor
	 : ICustomTypeDescriptor, IGetEntries
	{
        Type BaseType { get; }
		bool IsFlags { get; }
		IEnumEntryDescriptor FromValue (object val);
	}
}
