/*
 * Pairs a traffic port with a name, both set at construction and changeable only by subclasses.
 */
namespace Selvorio.Comm.Traffic
{
    public class NamedTrafficPort
    {
        public string Name { get; protected set; }
        public ITrafficPort TrafficPort { get; protected set; }
        public NamedTrafficPort(string name, ITrafficPort trafficPort)
        {
            Name = name;
            TrafficPort = trafficPort;
        }
    }
}
