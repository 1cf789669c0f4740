/*
 * Exposes a statistic identifier typed as a general Enum value.
 */
using System;

namespace Selvorio.MetaStructure.Framework
{
	public interface IObjectGroupHasStatId
	{
		Enum StatId { get; }
	}
}
