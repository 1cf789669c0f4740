namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// The concept of a stream is that of a series of packets that are
    /// generated based on a single protocol and the way the fields in the
    /// headers are twwaked (i.e. source/destination IP addresses, etc.
    /// </summary>
    public interface IStream
    {
        /// <summary>
        /// Stop the stream that's currently being sent.  It is probably
        /// already sent.  This is here to try to synchronize the data
        /// as it is being sent on some of the traffic generators.
        /// </summary>
        void Stop();

    }
}
