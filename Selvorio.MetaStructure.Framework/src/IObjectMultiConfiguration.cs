/*
 * Models a configuration query over several instances, with a filter group, filter flags, an
 * instance limit, a presence mask, a More flag and a next key.
 */
using System.Collections.Generic;

namespace Selvorio.MetaStructure.Framework
{
	public interface IObjectMultiConfiguration
	{
        IObjectGroupConfiguration Filter { get; }
        bool More { get; set; }
        IObjectGroupKey NextKey { get; }
        IObjectMultiConfigurationPresenceMask PresenceMask { get; }
        ObjectFilterFlags FilterFlags { get; set; }
        int MaxInstances { get; set; }

        /// <summary>
        /// Results are created with CreateResultInstance, added with AddResult, read with
        /// GetResults and emptied with ClearResults, and all of them are IObjectGroupConfiguration
        /// values.
        /// </summary>
        IObjectGroupConfiguration CreateResultInstance ();
        IEnumerable<IObjectGroupConfiguration> GetResults ();
        void AddResult (IObjectGroupConfiguration config);
        void ClearResults ();
    }
}
