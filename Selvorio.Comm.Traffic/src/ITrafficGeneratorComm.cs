using System.Collections.Generic;

namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Starts or stops several test streams in one call, so they begin and end together instead of
    /// one after another.
    /// </summary>
    public interface ITrafficGeneratorComm
    {
        /// <summary>
        /// Start the streams defined by the test streams.
        /// </summary>
        void StartStreams(IEnumerable<ITestStream> streams);
        /// <summary>
        /// Stop test streams
        /// </summary>
        /// <param name="streams"></param>
        void StopStreams(IEnumerable<ITestStream> streams);
    }

}
