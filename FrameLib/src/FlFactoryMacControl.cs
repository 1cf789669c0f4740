/*
 * Builds MAC Control frames addressed to 01-80-C2-00-00-01: a plain pause with one duration, and a
 * priority pause whose enabled classes are packed into a single byte by BoolArrayToByte. Neither
 * method calls FillDynamicFields or FixPadding.
 */
using System;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Provides the factory methods for <see cref="FlFrame"/>s with MAC Control payloads
    /// </summary>
    public class FlFactoryMacControl
    {
        /// <summary>Constructs a 802.3x PAUSE frame</summary>
        public FlFrame PauseFrame(ushort duration)
        {
            var eth = new FlLayerEth();
            eth.Source = new MacAddress();
            eth.Dest = new MacAddress("0180C2000001");
            eth.Type = EthTypes.MacControl;

            var pause = new FlLayerMacControlDataPause();
            pause.Duration = duration;

            var flMacControl = new FlLayerMacControl(pause);

            var frame = new FlFrame(eth);
            frame.MacControl = new FlFrameMacControl(flMacControl);

            return frame;
        }

        /// <summary>
        /// Constructs a 802.1Qbb PFC frame. 
        /// </summary>
        public FlFrame PriorityPauseFrame(bool[] classesEnabled, ushort[] classTimes, MacAddress sourceMac)
        {
            // The cap of 8 matches the eight bits of the enable byte. The two arrays are checked
            // separately and may differ in length.
            if (classesEnabled.Length > 8 || classTimes.Length > 8)
            {
                throw new ArgumentException("Maximum of 8 classes allowed");
            }

            var eth = new FlLayerEth();
            eth.Source = sourceMac;
            eth.Dest = new MacAddress("0180C2000001");
            eth.Type = EthTypes.MacControl;

            var pauseFrame = new FlLayerMacControlDataPriorityPause();
            pauseFrame.ClassEnableVector = BoolArrayToByte(classesEnabled);

            // Only the supplied times are copied. ClassTimes slots beyond classTimes.Length are
            // left as the layer created them.
            for(var i = 0; i < classTimes.Length; i++)
            {
                pauseFrame.ClassTimes[i] = classTimes[i];
            }

            var flMacControl = new FlLayerMacControl(pauseFrame);

            var frame = new FlFrame(eth);
            frame.MacControl = new FlFrameMacControl(flMacControl);

            return frame;
        }

        private byte BoolArrayToByte(bool[] bits)
        {
            byte ret = 0;

            // Element i sets bit i, so {true, false, true} gives 0b101 = 5. An empty array gives
            // 0.
            for (var i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                    ret |= (byte)(1 << i);
            }

            return ret;
        }
    }
}
