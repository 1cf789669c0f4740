/*
 * Base for Wi-Fi traffic streams on a module socket. It fixes Type to Wifi and carries the socket
 * type and id. Socket has a protected setter, so each subclass fixes its own socket type.
 */
using System;
using System.Text;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Sqa.TestLibrary
{
    public abstract class TrafficStreamWifi : TrafficStream
    {
        public AcmSocketType Socket { get; protected set; }
        public Byte SocketId { get; set; }
        public TrafficStreamWifi()
        {
            this.Type = TrafficStreamType.Wifi;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Type is set before the socket fields.
        /// </summary>
        public TrafficStreamWifi(AcmSocketType socketType, Byte socketId)
            : this()
        {
            Socket = socketType;
            SocketId = socketId;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine( base.ToString());
            sb.AppendLine("Socket Type: " + Socket);
            sb.AppendLine("Socket ID: " + SocketId);
            return sb.ToString();
        }
    }
}
