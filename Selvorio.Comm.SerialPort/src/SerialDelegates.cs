namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Decides whether a trigger fires for a line. Called by reflection with exactly (line, port).
    /// </summary>
    public delegate bool CallOnLineDelegate(RxSerialLine line, SerialPortBase port);

    /// <summary>
    /// Called when a trigger fires. Called by reflection with exactly (line, port).
    /// </summary>
    public delegate void EventTriggerDelegate(RxSerialLine line, SerialPortBase port);

    public delegate void SerialByteDelegate(byte b);

    public delegate void SerialLineDelegate(RxSerialLine line);
}
