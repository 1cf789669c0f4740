namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// Progress of a paced upload (WriteBytesAtBaudRate).
    /// </summary>
    public class FileTransferStatus
    {
        public int BytesSent { get; private set; }
        public int TotalBytes { get; private set; }
        public string Message { get; private set; }

        /// <summary>
        /// Values are stored as given, with no range check between BytesSent and TotalBytes.
        /// </summary>
        public FileTransferStatus(int bytesSent, int totalBytes, string message)
        {
            BytesSent = bytesSent;
            TotalBytes = totalBytes;
            Message = message;
        }
    }
}
