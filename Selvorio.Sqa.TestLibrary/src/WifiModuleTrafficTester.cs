/*
 * Drives Wi-Fi socket traffic through the module's host network interface and counts, per stream,
 * bytes and blocks sent and received. StartSendingTraffic loops while isSending is true, sending
 * each TrafficStreamWifi stream's payload by its socket type, TCP or UDP, and sleeping Interval
 * after each stream. TCP and UDP receive handlers, subscribed together by StartReceiving, find or
 * create streams: TCP streams are keyed by socket type and id, UDP streams by socket id, remote IP
 * and remote port. The send loop's snapshot and the handlers' find-or-add share Streams under
 * wifiStreamsLock.
 */
using System.Collections.Generic;
using System.Linq;
using Selvorio.Comm.Module;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product;
using Utilities;
using TestingInterfaces;
namespace Selvorio.Sqa.TestLibrary
{
    /// <summary>
    /// 通用WIFI流量发送与接收测试
    /// </summary>
    public class WifiModuleTrafficTester : ModuleTrafficTester
    {
        /// <summary>
        /// Serialises the send loop's snapshot with GetTcpStream and GetUdpStream, so a stream is
        /// never added while a snapshot is being taken.
        /// </summary>
        private readonly object wifiStreamsLock = new object();

        #region 构造函数
        /// <summary>
        /// WIFI通用流量测试
        /// </summary>
        /// <param name="module"></param>
        /// <param name="report"></param>
        public WifiModuleTrafficTester(TestSystem.SelvorioControllerModule module, ResultReporter report)
            : base(module, report)
        {
        }
        #endregion

        #region 流量发送
        /// <summary>
        /// 启动发送
        /// </summary>
        protected override void StartSendingTraffic()
        {
            // A deferred query over Streams: every round's ToArray re-reads it, so streams added
            // by the receive handlers join the next round.
            IEnumerable<TrafficStreamWifi> wifiStreams = Streams.OfType<TrafficStreamWifi>();

            //清零
            wifiStreams.ForEach(r => r.ClearCounters());

            while (isSending)    //线程运行标志
            {
                TrafficStreamWifi[] streamSnapshot;
                // The lock is held only while copying. Sends run on the copy, leaving the handlers
                // free to add streams.
                lock (wifiStreamsLock)
                {
                    streamSnapshot = wifiStreams.ToArray();
                }
                foreach (TrafficStreamWifi stream in streamSnapshot)
                {
                    // Only TcpClient, TcpAcceptClient and Udp have cases. A stream of any other
                    // socket type is not sent, but the sleep after the switch still runs for it.
                    switch (stream.Socket)
                    {
                        case AcmSocketType.TcpClient:  //TCP
                        case AcmSocketType.TcpAcceptClient:
                            #region TCP IO
                            try
                            {
                                // TCP sends report only true or false. A failure adds to TxError
                                // and never to TxBytes.
                                if (Module.Host.Network.SendTcpData(stream.Socket, stream.SocketId, stream.Payload))
                                {
                                    stream.TxBytes += (ulong)stream.Length;  //统计
                                    stream.TxDataBlocks++;
                                }
                                else
                                {
                                    stream.TxError++;
                                }
                            }
                            catch (AcmMessageNoResponseException)  //响应超时TIME OUT
                            {
                                stream.TxTimeout++;
                            }
                            catch
                            {
                            }
                            #endregion
                            break;
                        case AcmSocketType.Udp:     //UDP
                            #region UDP IO
                            try
                            {
                                // The cast assumes every stream with AcmSocketType.Udp is a
                                // TrafficStreamWifiUdp; otherwise udpStream is null, and the
                                // catch-all hides the resulting exception without counting it.
                                TrafficStreamWifiUdp udpStream = stream as TrafficStreamWifiUdp;
                                if (Module.Host.Network.SendUdpData(stream.SocketId, udpStream.RemoteIp, udpStream.RemotePort, udpStream.Payload))
                                {
                                    // Success credits the stream's full Length, not a byte count
                                    // from the host.
                                    stream.TxBytes += (ulong)stream.Length;  //统计
                                    stream.TxDataBlocks++;
                                }
                                else
                                {
                                    stream.TxError++;
                                }
                            }
                            catch (AcmMessageNoResponseException)   //响应超时TIME OUT
                            {
                                stream.TxTimeout++;
                            }
                            catch
                            {
                            }
                            #endregion
                            break;
                    }
                    // The sleep is inside the foreach, so a round of three streams pauses for
                    // three Intervals. With no streams at all, the loop repeats without pausing.
                    System.Threading.Thread.Sleep(Interval);  //数据周期
                }
            }
            // Set once the loop ends, telling the waiting side that this thread has stopped
            // sending and updating counters.
            finishEvent.Set(); //通知线程运行结束
        }
        #endregion
        #region 流量接收
        /// <summary>
        /// 启动接收
        /// </summary>
        public override void StartReceiving()
        {
            // TCP and UDP are subscribed together, and StopReceiving removes both, so the two
            // calls pair up.
            Module.Host.Network.TcpDataReceived += NetworkTcpDataReceived;
            Module.Host.Network.UdpDataReceived += NetworkUdpDataReceived;
        }
        /// <summary>
        /// 停止接收
        /// </summary>
        public override void StopReceiving()
        {
            Module.Host.Network.TcpDataReceived -= NetworkTcpDataReceived;
            Module.Host.Network.UdpDataReceived -= NetworkUdpDataReceived;
        }
        #endregion

        #region 统筹
        /// <summary>
        /// 获取TCP流
        /// </summary>
        /// <param name="socketType"></param>
        /// <param name="socketId"></param>
        /// <returns></returns>
        public TrafficStreamWifi[] GetTcpStreams(AcmSocketType socketType, byte socketId)
        {
            // Returns all streams with this socket type and id, or an empty array, without
            // creating any and without taking the lock.
            return GetStreams<TrafficStreamWifi>().
                                       Where(r => r.Socket == socketType &&
                                                  r.SocketId == socketId).ToArray();
        }
        /// <summary>
        /// 获取UDP流
        /// </summary>
        /// <param name="socketId"></param>
        /// <param name="remoteIp"></param>
        /// <param name="remotePort"></param>
        /// <returns></returns>
        public TrafficStreamWifiUdp[] GetUdpStreams(byte socketId, IpAddress remoteIp, ushort remotePort)
        {
            // A stream matches only if socket id, remote IP and remote port all match. One socket
            // talking to two remote ports therefore has two streams.
            return GetStreams<TrafficStreamWifiUdp>().
                                       Where(r => r.SocketId == socketId &&
                                                  r.RemoteIp == remoteIp &&
                                                  r.RemotePort == remotePort).ToArray();
        }

        #region 私有辅助
        private void NetworkUdpDataReceived(object sender, SelvorioModuleNetworkReceiveUdpDataEventArgs e)
        {
            // The remote endpoint is part of the key. For example, datagrams on socket 1 from port
            // 5000 and from port 5001 are counted on two separate streams.
            TrafficStreamWifi stream = GetUdpStream(e.SocketId, e.RemoteIp, e.RemotePort);
            stream.RxBytes += (ulong)e.Data.Length;  //统计
            stream.RxDataBlocks++;
        }
        private void NetworkTcpDataReceived(object sender, SelvorioModuleNetworkReceiveTcpDataEventArgs e)
        {
            // GetTcpStream returns null for a SocketType other than TcpClient or TcpAcceptClient, so the
            // next line depends on the event only carrying TCP types.
            TrafficStreamWifi stream = GetTcpStream(e.SocketType, e.SocketId);
            stream.RxBytes += (ulong)e.Data.Length;  //统计
            stream.RxDataBlocks++;
        }
        private TrafficStreamWifi GetTcpStream(AcmSocketType socketType, byte socketId)
        {
            lock (wifiStreamsLock)
            {
                TrafficStreamWifi stream = Streams.OfType<TrafficStreamWifi>().FirstOrDefault(r => r.Socket == socketType &&
                                                                                                   r.SocketId == socketId);
                if (stream == null)
                {
                    // The socket type decides which stream class to create: TcpClient gives a
                    // client stream, TcpAcceptClient an accepted-client stream.
                    if (socketType == AcmSocketType.TcpClient)
                    {
                        stream = new TrafficStreamWifiTcpClient(socketId);
                        Streams.Add(stream);
                    }
                    else if (socketType == AcmSocketType.TcpAcceptClient)
                    {
                        stream = new TrafficStreamWifiTcpAccept(socketId);
                        Streams.Add(stream);
                    }
                }
                return stream;
            }
        }
        private TrafficStreamWifi GetUdpStream(byte socketId, IpAddress remoteIp, ushort remotePort)
        {
            lock (wifiStreamsLock)
            {
                // The Udp type check is repeated along with the key fields, and the Add happens in
                // the same lock, so concurrent datagrams from a new endpoint create one stream.
                TrafficStreamWifiUdp stream = Streams.OfType<TrafficStreamWifiUdp>().FirstOrDefault(r => r.Socket == AcmSocketType.Udp &&
                                                                                                        r.SocketId == socketId &&
                                                                                                        r.RemoteIp == remoteIp &&
                                                                                                        r.RemotePort == remotePort);
                if (stream == null)
                {
                    stream = new TrafficStreamWifiUdp(socketId, remoteIp, remotePort);
                    Streams.Add(stream);
                }
                return stream;
            }
        }
        #endregion
        #endregion
    }
}
