/*
 * Filters a port's captured frames down to those matching a trigger's masked byte pattern at the
 * trigger's offset. Nothing is cleared from the port.
 */
using System.Linq;

namespace Selvorio.Comm.Traffic
{
    public static class TrafficPortExtensions
    {
        /// <summary>
        /// Gets the triggered frames for the given trigger descriptor.
        /// </summary>
        /// <remarks>Does not call ClearCapture</remarks>
        /// <param name="port">The port.</param>
        /// <param name="trigger">The trigger.</param>
        /// <returns></returns>
        public static Frame[] GetCapturedTriggerFrames(this ITrafficPort port, TriggerDescriptor trigger)
        {
            Frame[] capturedFrames = port.GetCapturedFrames();
            // Null or empty captures give an empty array, and a null trigger returns every frame
            // unfiltered.
            if (capturedFrames == null || !capturedFrames.Any())
                return new Frame[] { };

            if (trigger == null)
                return capturedFrames;

            return capturedFrames
                .Where(f => IsTriggerFrame(f, trigger))
                .ToArray();
        }

        private static bool IsTriggerFrame(Frame frame, TriggerDescriptor trigger)
        {
            // A pattern that would run past the end of the frame counts as no match rather than
            // throwing.
            if (trigger.ByteOffset + trigger.Value.Length > frame.FrameData.Length)
                return false;

            byte[] framePortion = frame.FrameData.ToList().GetRange(trigger.ByteOffset, trigger.Value.Length).ToArray();
            for (int i = 0; i < trigger.Value.Length; i++)
            {
                // Only bits set in the mask are compared. For example, value 0x20 with mask 0xE0
                // matches any byte whose top three bits are 001, such as 0x2A.
                if ((framePortion[i] & trigger.Mask[i]) != (trigger.Value[i] & trigger.Mask[i]))
                    return false;
            }
            return true;
        }
    }
}
