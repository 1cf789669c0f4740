/*
 * Describes an alias custom type with a base type, optional bounds, conversions in both directions
 * between alias values and numbers, and its named constants.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public interface IAliasDescriptor : ICustomTypeDescriptor
    {
        Type BaseType { get; }

		object MinValue { get; } // may be null
		object MaxValue { get; } // may be null

		/// <summary>
		/// Both conversions take and return object, so their argument and result types are checked
		/// only at run time.
		/// </summary>
		object ConvertAliasToNumber (object alias);
		object ConvertNumberToAlias (object number);

        IEnumerable<IAliasConstantDescriptor> GetConstants ();
    }
}
