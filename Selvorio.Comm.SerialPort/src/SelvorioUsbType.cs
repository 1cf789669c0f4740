namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Unknown is value 0, so it is also the default of any field of this type.
    /// </summary>
    public enum SelvorioUsbType
    {
        Unknown,
        UsbDongle
    }
}
