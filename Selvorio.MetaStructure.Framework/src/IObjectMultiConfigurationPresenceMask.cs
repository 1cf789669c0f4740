/*
 * Pairs a settable 64-bit presence mask with a list of included field names.
 */
using System;
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IObjectMultiConfigurationPresenceMask
	{
        UInt64 PresenceMask { get; set; }
        IEnumerable<string> IncludedFieldNames { get; }
	}
}
