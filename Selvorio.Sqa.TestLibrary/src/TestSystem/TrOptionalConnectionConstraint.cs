/*
 * Wraps another connection constraint so that it never rules out a resource: MeetsConstraint
 * always returns true. GetConnections and Description pass through to the wrapped constraint, with
 * Description adding a prefix.
 */
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using System;
using System.Collections.Generic;

namespace Selvorio.Sqa.TestLibrary.TestSystem
{
    public class TrOptionalConnectionConstraint : IConnectionConstraint
    {
        IConnectionConstraint constraint;
        /// <summary>
        /// The runtime type of the wrapped constraint, not the declared type; GetConstraint
        /// compares it with exact equality.
        /// </summary>
        public Type ContraintType { get { return constraint.GetType(); } }

        public TrOptionalConnectionConstraint(IConnectionConstraint constraint)
        {

            this.constraint = constraint;
        }

        public bool MeetsConstraint(ResourceNetworkDump networkDump, Resource resource)
        {

            return true;
        }

        public IEnumerable<T> GetConnections<T>(ResourceNetworkDump networkDump, Resource resource) where T : Resource, new()
        {
            return constraint.GetConnections<T>(networkDump, resource);
        }

        public string Description
        {
            get { return "Optional Constarint:"+constraint.Description; }
        }
    }
}
