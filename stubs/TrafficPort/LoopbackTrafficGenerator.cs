// Stand-in for a traffic-generator chassis (the IxVeriwave/Avalanche/IxLoad equipment that a real
// ITrafficPort driver talks to). It lives in-process: its ports are joined by virtual cables, a
// frame sent on one port arrives at the port on the other end of the cable (a port with no cable
// is looped back to itself), and streams are started and stopped through ITrafficGeneratorComm.
using System.Collections.Generic;
using System.Linq;

namespace Selvorio.Comm.Traffic.Stubs
{
    /// <summary>
    /// An in-process traffic generator: hands out ports and starts or stops their streams.
    /// </summary>
    public class LoopbackTrafficGenerator : ITrafficGeneratorComm
    {
        private readonly List<LoopbackTrafficPort> ports = new List<LoopbackTrafficPort>();

        public string Name { get; private set; }

        public LoopbackTrafficGenerator(string name = "loopback")
        {
            Name = name;
        }

        /// <summary>
        /// Adds a port, looped back to itself until it is connected to another port.
        /// </summary>
        public LoopbackTrafficPort AddPort(TrafficPortCapabilities capabilities = TrafficPortCapabilities.s100And1000Mbit)
        {
            lock (ports)
            {
                var port = new LoopbackTrafficPort(this, new LoopbackPortAddress(Name, ports.Count + 1), capabilities);
                ports.Add(port);
                return port;
            }
        }

        /// <summary>
        /// Joins two ports with a cable: what one sends, the other receives.
        /// </summary>
        public static void Connect(LoopbackTrafficPort a, LoopbackTrafficPort b)
        {
            a.Peer = b;
            b.Peer = a;
        }

        public void StartStreams(IEnumerable<ITestStream> streams)
        {
            foreach (var stream in streams.Cast<LoopbackTestStream>().ToArray())
                stream.Start();
        }

        public void StopStreams(IEnumerable<ITestStream> streams)
        {
            foreach (var stream in streams.Cast<LoopbackTestStream>().ToArray())
                stream.Stop();
        }
    }

    /// <summary>
    /// Chassis name and 1-based port number, e.g. "loopback/1".
    /// </summary>
    public class LoopbackPortAddress : ITrafficPortAddress
    {
        public string Chassis { get; private set; }
        public int PortNumber { get; private set; }

        public LoopbackPortAddress(string chassis, int portNumber)
        {
            Chassis = chassis;
            PortNumber = portNumber;
        }

        public string GetDescription()
        {
            return Chassis + "/" + PortNumber;
        }

        public override string ToString()
        {
            return GetDescription();
        }

        public override bool Equals(object obj)
        {
            var other = obj as LoopbackPortAddress;
            return other != null && other.Chassis == Chassis && other.PortNumber == PortNumber;
        }

        public override int GetHashCode()
        {
            return GetDescription().GetHashCode();
        }
    }
}
