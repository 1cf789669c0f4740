/*
 * Enumerations for traffic ports: speed capability flags, endpoint kinds, port operation kinds and
 * relay agent kinds.
 */
using System;
using Selvorio.Utils.Internal.PortMap;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    [Flags]
    public enum TrafficPortCapabilities
    { 
        /// <summary>
        /// Each speed owns one bit and the combined members OR them: s100And1000Mbit is 1|2 = 3,
        /// s1GAnds10G is 2|4 = 6, and Any is all three bits, 7.
        /// </summary>
        s100Mbit = 0x01
        ,s1Gbps = 0x2
        ,s1000Mbit = 0x2
        ,s10Gbps = 0x4
        ,s100And1000Mbit = 3
        ,s1GAnds10G = 0x6
        ,Any = 0x07
    }

    public enum TrafficEndpointType
    {
        Pc,
        IxVeriwave,
        Avalanche,
        IxLoad,
    }

    public enum TrafficPortEventType
    {
        GetCapturedFrames,
        DequeueCapturedFrames,
        StartCapture,
        StopCapture,
        GetCapturedCount,
        IsLinked,
        GetLinkSpeedInMbps,
        ResetCounters,
        UpdateCounters,
        WaitForCounterUpdate,
        WaitForTrafficToStabilize,
        SendStreams,
        StopStream,
        StopTransmit,
        PortNegotiate,
        SetAutoNegotiate,
        IsFlowControlEnabled,
        EnableFlowControl,
        DisableFlowControl,
        ConfigureTriggers,
        ClearTriggers,
        GetTriggerStatistics,
        ResetPort
    }

    public enum RelayAgentType
    { 
        RFC_2516,
        DSL_FORUM,
    }
}
