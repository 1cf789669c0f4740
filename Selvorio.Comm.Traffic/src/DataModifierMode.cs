/*
 * Enumerations that choose how stream fields vary, how frame lengths are picked, and whether a
 * capture filter includes or excludes frames.
 */
using System;

namespace Selvorio.Comm.Traffic
{
    public enum DataModifierMode
    {
        None = 0,
        Random = 1,
        Incrementing = 2,
        Decrementing = 3,
        Static = 4
    }
    public enum FrameLengthMode
    {
        FIXED = 0,
        IMIX = 1,
        RANDOM = 2
    }

    public enum CaptureFilterMode
    {
        Ignore,
        Include,
        Exclude
    }
}
