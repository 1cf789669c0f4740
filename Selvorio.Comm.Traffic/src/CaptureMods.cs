/*
 * Serializable capture filter on frame length: a mode plus a length range, with defaults of Ignore
 * and 64 to 1518. Only the mode decides IsNotDefault and whether GetDescription returns text, such
 * as "Frame length mode Include 64-1518"; changing the range alone never counts.
 */
using System;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Contains the filter settings of a packet capture.
    /// </summary>
    [Serializable()]
    public class CaptureMods  
    {

        public CaptureFilterMode FilterFrameLength { get; set; }
        public ushort MinFrameLength { get; set; }
        public ushort MaxFrameLength { get; set; }

       


        public CaptureMods()
        {
            FilterFrameLength = CaptureFilterMode.Ignore;
            MinFrameLength = 64;
            MaxFrameLength = 1518;
        }


        public bool IsNotDefault()
        {
            return FilterFrameLength != CaptureFilterMode.Ignore;
        }

        public string GetDescription()
        {
            if (FilterFrameLength == CaptureFilterMode.Ignore)
                return string.Empty;
            return string.Format("Frame length mode {0} {1}-{2}", FilterFrameLength, MinFrameLength, MaxFrameLength);
        }
    }
}
