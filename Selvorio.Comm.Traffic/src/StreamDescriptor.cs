/*
 * Bundles the packet a stream sends, its modifications and its rate; the two-argument constructor
 * supplies default FrameMods. LogSendStreams reads the frame and mods of each stream, and reads
 * the rate only when no port rate is given.
 */
using System;

namespace Selvorio.Comm.Traffic
{
    [Serializable]
    public class StreamDescriptor
    {
        public IPacket Frame { get; set; }
        public FrameMods FrameMods { get; set; }
        public ITrafficRate Ipg { get; set; }

        public StreamDescriptor(IPacket frame, FrameMods frameMods, ITrafficRate ipg)
        {
            Frame = frame;
            FrameMods = frameMods;
            Ipg = ipg;
        }

        public StreamDescriptor(IPacket frame, ITrafficRate ipg)
            : this(frame, new FrameMods(), ipg)
        {
        }
    }
}
