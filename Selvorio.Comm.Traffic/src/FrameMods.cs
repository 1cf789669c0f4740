using System;
using System.Text;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Contains modifications of a stream of packets.
    /// </summary>
    [Serializable()]
    public class FrameMods
    {
        //Params for Data Modifier
        public DataModifierMode DataModifier { get; set; }
        public UInt16 DataModifierOffset { get; set; }
        public UInt16 DataModifierStepCount { get; set; }
        public UInt16 DataModifierLength { get; set; }
        public UInt16 DataModifierStepSize { get; set; }

        /// <summary>
        /// src mac mode
        ///   default is static.
        /// </summary>
        public DataModifierMode SourceMode { get; set; }

        /// <summary>
        /// if src mac mode is incrementing (or decrementing), this is the number of packets until the incrementing is reset (0 = never reset)
        /// </summary>

        public UInt16 SourceIncrementCount { get; set; }

        /// <summary>
        /// dest mac mode
        ///   defaults to Static
        /// </summary>
        public DataModifierMode DestMode { get; set; }
        /// <summary>
        /// if dest mac mode is incrementing (or decrementing), this is the number of packets until incrementing is reset (0 = never reset)
        /// </summary>
        public UInt16 DestIncrementCount { get; set; }

        //Load Params for VLAN inner tag
        public UInt16 InnerVlanRepeat { get; set; }
        public UInt16 InnerVlanStep { get; set; }
        public DataModifierMode InnerVlanMode { get; set; }

        //Load Params for VLAN outer tag
        public UInt16 OuterVlanRepeat { get; set; }
        public UInt16 OuterVlanStep { get; set; }
        public DataModifierMode OuterVlanMode { get; set; }

        public string FrameDistributionName { get; set; }
        public FrameLengthMode FrameLengthMode { get; set; }

        /// <summary>
        /// if random length is set to true, then send packets of random lengths.
        /// </summary>
        public bool RandomLength { get; set; }
        public ushort? MinFrameLength { get; set; }
        public ushort? MaxFrameLength { get; set; }
        public ushort FixedFrameLength { get; set; }
        //Load Params for IP
        public DataModifierMode SourceIpMode { get; set; }
        public UInt16 SourceIpRepeatCount { get; set; }
        public DataModifierMode DestIpMode { get; set; }
        public UInt16 DestIpRepeatCount { get; set; }
        /// <summary>
        /// filling the rest of the packet with random data
        /// </summary>
        public bool RandomBackground { get; set; }
        public bool InsertCrcErrors { get; set; }
        public bool InsertSig { get; set; }
        public bool InsertDataIntegrity { get; set; }

        /// <summary>
        /// Properties not set here keep the C# defaults, meaning 0 or null. That includes
        /// DataModifierOffset/StepCount/Length, the VLAN repeat, step and mode fields (mode
        /// defaults to None), and the frame length bounds.
        /// </summary>
        public FrameMods()
        {
            DataModifier = DataModifierMode.Static;
            SourceMode = DataModifierMode.Static;
            SourceIncrementCount = 0;
            DestMode = DataModifierMode.Static;
            DestIncrementCount = 0;
            RandomLength = false;
            FrameLengthMode = FrameLengthMode.FIXED;
            RandomBackground = false;
            InsertCrcErrors = false;
            DataModifierStepSize = 1;
            InsertSig = false;

            SourceIpMode = DataModifierMode.Static;
            DestIpMode = DataModifierMode.Static;
            // The IP repeat counts start at 1 rather than 0.
            SourceIpRepeatCount = 1;
            DestIpRepeatCount = 1;


        }

        public string Description()
        {
            return string.Format("Source Mode: {0}\nSource Increment Count: {1}\nDestination Mode: {2}\nDestination Increment Count: {3}\nRandomLength: {4}\nRandom Background: {5}",
                SourceMode, SourceIncrementCount, DestMode, DestIncrementCount, RandomLength, RandomBackground);
        }



        /// <summary>
        /// Compact summary for log lines. Static and None modes add nothing, so a default FrameMods
        /// yields an empty string.
        /// </summary>
        public string GetShortString()
        {
            //Source Incrementing 512 Dest Incrementing 512 Random Background
            var sb = new StringBuilder();

            // The count is printed only for the stepping modes, because it has no meaning for
            // Random.
            if (SourceMode == DataModifierMode.Decrementing || SourceMode == DataModifierMode.Incrementing)
                sb.Append(string.Format("Source {0} {1} ", SourceMode, SourceIncrementCount));
            else if (SourceMode == DataModifierMode.Random)
                sb.Append("Source Random ");

            if (DestMode == DataModifierMode.Decrementing || DestMode == DataModifierMode.Incrementing)
                sb.Append(string.Format("Dest {0} {1} ", DestMode, DestIncrementCount));
            else if (DestMode == DataModifierMode.Random)
                sb.Append("Dest Random ");

            if (RandomBackground)
                sb.Append("Random Background ");

            if (RandomLength)
                sb.Append("Random Length ");

            if (InsertCrcErrors)
                sb.Append("Insert CRC Errors ");

            // Both None and Static count as "no data modifier".
            if (DataModifier != DataModifierMode.None && DataModifier != DataModifierMode.Static)
                sb.AppendFormat("Data Modifier {0} Offset {1} Step Count {2} Length {3}", DataModifier,
                    DataModifierOffset, DataModifierStepCount, DataModifierLength);

            return sb.ToString();
        }
    }

}
