namespace Selvorio.Comm.Traffic
{
    /// <summary>
    /// Choices to determine the stream send mode
    /// </summary>

    public enum TrafficSendMode
    {
        /// <summary>
        /// PORT_BASED is 0, so it is the default of an unset SendMode.
        /// </summary>
        PORT_BASED = 0,
        STREAM_BASED = 1
    }

}
