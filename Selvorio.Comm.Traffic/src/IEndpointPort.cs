/*
 * A traffic endpoint that reports its type and holds a settable list of aggregated ports.
 */
using System.Collections.Generic;

namespace Selvorio.Comm.Traffic
{
    public interface IEndpointPort
    {
        TrafficEndpointType GetEndpointType();


        List<IEndpointPort> AggregatedPorts { get; set; }
    }
}
