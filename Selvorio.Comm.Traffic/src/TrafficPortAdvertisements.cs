using System;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Flags that describe the advertisements sent during autonegotiation
    /// </summary>
    [Flags]
    public enum TrafficPortAdvertisements
    {
        None = 0,
        Mb10FullDuplex = 1 << 0,
        Mb10HalfDuplex = 1 << 1,
        Mb100FullDuplex = 1 << 2,
        Mb100HalfDuplex = 1 << 3,
        Mb1000FullDuplex = 1 << 5,
        Mb1000HalfDuplex = 1 << 4,
    }

}
