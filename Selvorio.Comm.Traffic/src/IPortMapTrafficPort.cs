using Selvorio.Utils.Internal.PortMap;


namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// This is the IPortMapPort interface with some 
    /// additional traffic generator port information
    /// </summary>
    public interface IPortMapTrafficPort : IPortMapPort
    {
        /// <summary>
        /// Flag set of the speeds this port supports. It uses the same bits as
        /// TrafficPortCapabilities.
        /// </summary>
        TrafficPortCapabilities Capabilities { get; }
    }
}
