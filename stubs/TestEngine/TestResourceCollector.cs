// Stand-in for the test engine's resource network (Selvorio.Sqa.TestEngine.TestResourceCollector):
// the bench as resources (devices and their ports) joined by links, the constraint contracts a test
// states what it needs with, and the queries over the network. A port belongs to the device it was
// added under; a link joins two resources (a port to a port, or a device to a device).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Sqa.TestEngine.TestResourceCollector
{
    /// <summary>A device or port of the bench.</summary>
    public class Resource
    {
        public string Name { get; set; }

        /// <summary>The device a port belongs to; null for a device.</summary>
        public Resource Parent { get; internal set; }
    }

    /// <summary>
    /// The bench as the engine knows it. Resources keep the order they were added in, so the ports
    /// of a device come back in that order.
    /// </summary>
    public partial class ResourceNetworkDump
    {
        readonly List<Resource> resources = new List<Resource>();
        readonly List<Tuple<Resource, Resource>> links = new List<Tuple<Resource, Resource>>();

        public IEnumerable<Resource> Resources { get { return resources; } }

        /// <summary>Adds a resource, as a port of parent when parent is given.</summary>
        public T Add<T>(T resource, Resource parent = null) where T : Resource
        {
            if (parent != null && !resources.Contains(parent))
            {
                throw new ArgumentException("The parent is not part of this network", "parent");
            }
            resource.Parent = parent;
            resources.Add(resource);
            return resource;
        }

        /// <summary>Joins two resources of this network.</summary>
        public void Link(Resource a, Resource b)
        {
            if (!resources.Contains(a) || !resources.Contains(b) || a == b)
            {
                throw new ArgumentException("Only two different resources of this network can be linked");
            }
            links.Add(Tuple.Create(a, b));
        }

        internal IEnumerable<Resource> PortsOf(Resource device)
        {
            return resources.Where(r => r.Parent == device);
        }

        internal IEnumerable<Resource> LinkedTo(Resource resource)
        {
            foreach (var link in links)
            {
                if (link.Item1 == resource) yield return link.Item2;
                else if (link.Item2 == resource) yield return link.Item1;
            }
        }
    }

    /// <summary>What the engine hands a test when it collects its resources.</summary>
    public class TestResourceCollector
    {
        readonly ResourceNetworkDump network;

        public TestResourceCollector(ResourceNetworkDump network)
        {
            this.network = network;
        }

        public ResourceNetworkDump GetNetworkDump()
        {
            return network;
        }
    }

    /// <summary>Thrown by a test when the bench lacks what it needs; the engine reports Inconclusive.</summary>
    public class ResourceNotFilledException : Exception
    {
        public ResourceNotFilledException(string message)
            : base(message)
        {
        }
    }

    public interface IConstraint
    {
        string Description { get; }

        bool MeetsConstraint(ResourceNetworkDump networkDump, Resource resource);
    }

    /// <summary>A constraint on what a resource is linked to, which can also list those links.</summary>
    public interface IConnectionConstraint : IConstraint
    {
        IEnumerable<T> GetConnections<T>(ResourceNetworkDump networkDump, Resource resource) where T : Resource, new();
    }

    public static class ConnectionConstraints
    {
        /// <summary>The resources of type T that meet every constraint, in network order.</summary>
        public static IEnumerable<T> GetAllResources<T>(ResourceNetworkDump networkDump, IConstraint[] constraints) where T : Resource
        {
            return networkDump.Resources.OfType<T>().Where(r => constraints.All(c => c.MeetsConstraint(networkDump, r))).ToList();
        }

        /// <summary>The ports of type T that belong to device, in the order they were added.</summary>
        public static IEnumerable<T> GetPorts<T>(ResourceNetworkDump networkDump, Resource device) where T : Resource
        {
            return networkDump.PortsOf(device).OfType<T>().ToList();
        }

        /// <summary>
        /// The resources of type T linked to resource or to one of its ports. A linked port also
        /// stands for its device, so a device of type T whose port is linked is found too.
        /// </summary>
        public static IEnumerable<T> GetConnections<T>(ResourceNetworkDump networkDump, Resource resource) where T : Resource
        {
            var found = new List<T>();
            var ends = new[] { resource }.Concat(networkDump.PortsOf(resource));
            foreach (Resource other in ends.SelectMany(networkDump.LinkedTo))
            {
                foreach (Resource candidate in new[] { other, other.Parent })
                {
                    T t = candidate as T;
                    if (t != null && t != resource && !found.Contains(t))
                    {
                        found.Add(t);
                    }
                }
            }
            return found;
        }
    }
}
