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
        /// Mb1000FullDuplex is 1 &lt;&lt; 3, the same bit as Mb100HalfDuplex. Setting either flag
        /// therefore also sets the other, and HasFlag cannot tell them apart.
        /// </summary>
        Mb1000FullDuplex = 1 << 3,
        Mb1000HalfDuplex = 1 << 4,
    }

}
