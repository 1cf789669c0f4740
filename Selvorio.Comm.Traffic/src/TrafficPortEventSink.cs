/*
 * Turns traffic-port operations into log events. Each public Log method builds a one-line
 * description and, where useful, a multi-line data block, then passes both with an event type to
 * SignalTrafficGeneratorEvent. That method raises the static TrafficPortEvent, tagged with the
 * port's Address. One event is shared by every port, so a single subscriber sees all port activity
 * and tells ports apart by address. The text is built before the subscriber check, so it is built
 * even when nobody listens. Frame bytes are dumped through FormatPacket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public static class TrafficPortEventSink
    {
        /// <summary>
        /// Being static, a handler added here stays referenced until it is removed.
        /// </summary>
        public static event EventHandler<TrafficPortEventArgs> TrafficPortEvent;

        public static void LogGetCapturedFrames(ITrafficPort port, int maxToCollect, Frame[] captures)
        {
            // Each captured frame becomes its CaptureStats.Delta line followed by its dump, with a
            // blank line between frames. Every frame must carry CaptureStats or this throws. The
            // event is raised even when captures is empty.
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.GetCapturedFrames, string.Format("Get {0} captured frames found {1}", maxToCollect, captures.Length),
                string.Join("\n\n", captures.Select(c => c.CaptureStats.Delta + "\n" + FormatPacket(c.FrameData))));
        }

        public static void LogDequeueCapturedFrames(ITrafficPort port, int maxToCollect, Frame[] captures)
        {
            // Unlike LogGetCapturedFrames, an empty dequeue raises no event, so repeated empty
            // dequeues add nothing to the log.
            if (captures.Length > 0)
                SignalTrafficGeneratorEvent(port, TrafficPortEventType.DequeueCapturedFrames, string.Format("Dequeue {0} captured frames found {1}", maxToCollect, captures.Length),
                    string.Join("\n\n", captures.Select(c => c.CaptureStats.Delta + "\n" + FormatPacket(c.FrameData))));
        }

        public static void LogStartCapture(ITrafficPort port, CaptureMods mods)
        {
            // GetDescription returns an empty string when the filter is ignored, which leaves the
            // text as just "Start capture ".
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.StartCapture, "Start capture " + mods.GetDescription());
        }
        public static void LogStopCapture(ITrafficPort port)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.StopCapture, "Stop capture");
        }
        public static void LogGetCapturedCount(ITrafficPort port, int count)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.GetCapturedCount, string.Format("Capture count {0}", count));
        }
        public static void LogIsLinked(ITrafficPort port, bool linkStatus)
        {
            // Gives either "Is linked" or "Is not linked".
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.IsLinked, "Is" + (linkStatus ? string.Empty : " not") + " linked");
        }
        public static void LogGetLinkSpeedInMbps(ITrafficPort port, int? speed)
        {
            // A null speed is reported as "Port not linked" rather than as a number.
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.GetLinkSpeedInMbps, speed != null ? string.Format("Speed is {0} Mbps", speed.Value) : "Port not linked");
        }
        public static void LogResetCounters(ITrafficPort port)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.ResetCounters, "Reset counters");
        }
        public static void LogUpdateCounters(ITrafficPort port, string statsDescription, bool generateStatDescription = false)
        {
            // When the flag is true, the caller's statsDescription is replaced by a fresh snapshot
            // of nine port counters. Otherwise the given text is logged as it is, and a null
            // becomes empty.
            if (generateStatDescription)
            {
                StringBuilder stats = new StringBuilder();
                stats.AppendLine("TX Frames " + port.TxFrames);
                stats.AppendLine("TX Frame Rate " + port.TxFrameRate);
                stats.AppendLine("TX Byte Rate " + port.TxByteRate);
                stats.AppendLine("RX Frames " + port.RxFrames);
                stats.AppendLine("RX Frame Rate " + port.RxFrameRate);
                stats.AppendLine("RX Byte Rate " + port.RxByteRate);
                stats.AppendLine("RX CRC Errors " + port.RxCrcErrors);
                stats.AppendLine("RX Oversize " + port.RxOversizeErrors);
                stats.AppendLine("RX Undersize " + port.RxFragmentedOrUndersized);
                statsDescription = stats.ToString();
            }
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.UpdateCounters, "Update counters", statsDescription);
        }
        public static void LogWaitForCounterUpdate(ITrafficPort port, int milliseconds)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.WaitForCounterUpdate, string.Format("Waiting {0} milliseconds for counter update", milliseconds));
        }
        public static void LogWaitForTrafficToStabilize(ITrafficPort port, int milliseconds)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.WaitForTrafficToStabilize, string.Format("Waiting {0} milliseconds for traffic to stabilize", milliseconds));
        }
        public static void LogSendStreams(ITrafficPort port, IEnumerable<StreamDescriptor> streams, int burstCount, ITrafficRate portRate = null)
        {
            // A burstCount of 0 means continuous. With 3 streams, 0 gives "Continuous for 3
            // streams" and 100 gives "Burst 100 packets for 3 streams". The streams sequence is
            // enumerated twice, here and in the loop below.
            string description = string.Format("{0} for {1} streams", (burstCount == 0) ? "Continuous" : string.Format("Burst {0} packets", burstCount), streams.Count());
            StringBuilder data = new StringBuilder();
            // Log the rate
            if (portRate != null)
                data.AppendLine("Port Rate: " + portRate.GetDescription());
            // Log the individual details of each stream
            foreach (var stream in streams)
            {
                data.AppendLine("Packet:");
                // Each stream needs a non-null Frame and FrameMods here.
                data.Append(FormatPacket(stream.Frame.ToBytes()));
                data.AppendLine("Packet Modifications: " + stream.FrameMods.GetShortString());
                // A per-stream rate line is written only when no port rate is given; with a port
                // rate, only the single port-rate line appears.
                if (portRate == null)
                    data.AppendLine("Rate: " + stream.Ipg.GetDescription());
            }
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.SendStreams, description, data.ToString());
        }

        public static void LogSendStreams(ITrafficPort port, int burstCount, ITrafficRate portRate = null)
        {
            // Same wording as the other overload, without the stream count; the data holds at most
            // the port-rate line.
            string description = string.Format("{0} streams", (burstCount == 0) ? "Continuous" : string.Format("Burst {0} packets", burstCount));
            StringBuilder data = new StringBuilder();
            // Log the rate
            if (portRate != null)
                data.AppendLine("Port Rate: " + portRate.GetDescription());
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.SendStreams, description, data.ToString());
        }

        public static void LogStopStream(ITrafficPort port, IPacket stream)
        {
            // Here the stream is the packet itself, and its bytes identify which stream is
            // stopping.
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.StopStream, "Stop stream", "Stopping stream " + util.WriteBytes(stream.ToBytes()));
        }

        public static void LogStopTransmit(ITrafficPort port)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.StopTransmit, "Stop transmit");
        }

        public static void LogPortNegotiate(ITrafficPort port, PortNegotiation mode, PortSpeed speed, PortDuplex duplex, PortFlowControl flow)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.PortNegotiate, string.Format("Negotiate port mode {0} - speed {1} - duplex {2} - flow control {3}", mode, speed, duplex, flow));
        }

        public static void LogSetAutoNegotiation(ITrafficPort port, TrafficPortAdvertisements flags, PortFlowControl? flow)
        {
            // The flow-control part appears only when flow has a value.
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.SetAutoNegotiate, string.Format("Set auto negotiation {0}{1}", flags, flow != null ? " - flow control " + flow.Value : string.Empty));
        }

        public static void LogIsFlowControlEnabled(ITrafficPort port, bool result)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.IsFlowControlEnabled, "Flow control is " + (result ? "enabled" : "disabled"));
        }

        public static void LogEnableFlowControl(ITrafficPort port)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.EnableFlowControl, "Enable flow control");
        }

        public static void LogDisableFlowControl(ITrafficPort port)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.DisableFlowControl, "Disable flow control");
        }

        public static void LogConfigureTriggers(ITrafficPort port, IEnumerable<TriggerDescriptor> triggers)
        {
            string description = string.Format("Configuring {0} triggers", triggers.Count());
            StringBuilder data = new StringBuilder();
            // Log triggers
            foreach (var trigger in triggers)
            {
                // One line per trigger, holding its offset, value and mask.
                data.AppendLine(string.Format("Byte offset {0} value {1} mask {2}", trigger.ByteOffset, util.WriteBytes(trigger.Value), util.WriteBytes(trigger.Mask)));
            }
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.ConfigureTriggers, description, data.ToString());
        }

        public static void LogClearTriggers(ITrafficPort port)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.ClearTriggers, "Clear triggers");
        }

        public static void LogGetTriggerStatistics(ITrafficPort port, int idx, TriggerStatistics statistics)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.GetTriggerStatistics, string.Format("Trigger {0} RX frames {1} - frame rate {2}", idx, statistics.RxFrames, statistics.RxRate));
        }

        public static void LogResetPort(ITrafficPort port)
        {
            SignalTrafficGeneratorEvent(port, TrafficPortEventType.ResetPort, "Reset port");
        }

        private static void SignalTrafficGeneratorEvent(ITrafficPort sender, TrafficPortEventType action, string description, string data = null)
        {
            // With no subscriber the event is skipped. A null data becomes an empty string, so a
            // handler always receives a non-null data string.
            if (TrafficPortEvent != null)
            {
                if (data == null)
                    data = string.Empty;
                // sender.Address is read here, so sender must be non-null whenever a handler is
                // attached.
                TrafficPortEvent(sender, new TrafficPortEventArgs(sender.Address, action, description, data));
            }
        }

        private static string FormatPacket(byte[] packet)
        {
            StringBuilder fSB = new StringBuilder();
            // Each group from SplitIntoGroups(16) becomes one line, with an extra space after its
            // eighth byte.
            foreach(var line in packet.SplitIntoGroups(16))
            {
                var left = line.Take(8);
                var right = line.Skip(8);
                fSB.AppendLine(util.WriteBytes(left.ToArray()) + " " + util.WriteBytes(right.ToArray()));
            }
            return fSB.ToString();
        }
    }
}
