/*
 * Starts or stops, as one group, the test streams given directly and those owned by the given
 * ports. AllStreams is rebuilt on every access, so streams added to a port later are included.
 * Start and Stop group the streams by their Comm object and make one call per Comm in parallel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Selvorio.Comm.Traffic;

namespace Selvorio.Comm.Traffic
{
    public class StreamGroup
    {
        public List<ITestStream> Streams { get; private set; }

        public List<ITrafficPort> Ports { get; private set; }

        private IEnumerable<ITestStream> AllStreams
        {
            // A stream that is listed directly and also owned by a port appears twice in its
            // Comm's group.
            get { return Ports.SelectMany(p => p.GetAllTestStreams()).Concat(Streams); }
        }

        public StreamGroup()
        {
            Streams = new List<ITestStream>();
            Ports = new List<ITrafficPort>();
        }
        public StreamGroup(IEnumerable<ITestStream> streams)
        {
            Streams = streams.ToList();
            Ports = new List<ITrafficPort>();
        }

        public StreamGroup(IEnumerable<ITrafficPort> ports)
        {
            Ports = ports.ToList();
            Streams = new List<ITestStream>();
        }

        public void Start()
        {
            // Parallel.ForEach blocks until every group's call has returned; an exception in any
            // group surfaces as an AggregateException.
            Parallel.ForEach(AllStreams.GroupBy(s => s.Comm), commStreamsGroup =>
                {
                    commStreamsGroup.Key.StartStreams(commStreamsGroup);
                });
        }

        public void Stop()
        {
            Parallel.ForEach(AllStreams.GroupBy(s => s.Comm), commStreamsGroup =>
            {
                commStreamsGroup.Key.StopStreams(commStreamsGroup);
            });
        }
    }
}
