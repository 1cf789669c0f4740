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
        /// <summary>
        /// Its own bit, the next free one, so Mb1000HalfDuplex keeps its value.
        /// </summary>
        Mb1000FullDuplex = 1 << 5,
        Mb1000HalfDuplex = 1 << 4,
    }

}
