using Selvorio.Utils.Internal.PortMap;
using Selvorio.Utils.Internal;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Port-map device provider for traffic generators. Ports are connected and disconnected as a
    /// whole port map, not one at a time.
    /// </summary>
    public interface IPortMapTrafficDeviceProvider : IPortMapDeviceProvider
    {
        /// <summary>
        /// Are we connected to the traffic generator?
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Connect to all ports in a specific port map.  This is done
        /// in bulk so that clients can take advantage of single-connection
        /// operations in bulk.
        /// </summary>
        /// <param name="portMap">the port map with the ports to connect</param>
        /// <exception cref="PortMapException"/>
        /// <exception cref="PortMapException{TPort}"/>
        /// <exception cref="TrafficDeviceException"/>
        void ConnectAll(PortMap portMap);

        /// <summary>
        /// Disconnect all the ports in a port map.  This is done
        /// in bulk so that clients can take advantage of single-connection
        /// operations in bulk.
        /// </summary>
        /// <param name="portMap">the port map with the ports to disconnect</param>
        /// <exception cref="PortMapException"/>
        /// <exception cref="PortMapException{TPort}"/>
        /// <exception cref="TrafficDeviceException"/>
        void DisconnectAll(PortMap portMap);
    }

    /// <summary>
    /// Typed provider that hands out the management interface of type TPort for each port-map
    /// traffic port.
    /// </summary>
    public interface IPortMapTrafficDeviceProvider<TPort> : IPortMapTrafficDeviceProvider
    {
        /// <summary>
        /// Create the traffic generator management interface for a port.  The interface is
        /// a single instance enclosed by a singleton/factory.  It makes it convenient
        /// to obtain the traffic generator port interface.
        /// </summary>
        /// <param name="port">the port to obtain/create the interface for</param>
        TPort CreateManagmentInterface(IPortMapTrafficPort port);

        /// <summary>
        /// This removes all the port management interface associated with the port.  This
        /// should be called to make sure that resources allocated by the underlying traffic
        /// generator are removed.
        /// </summary>
        void CleanupPort(TPort port);
    }
}
