/*
 * Drives classic Bluetooth traffic through the module's host and counts, per stream, bytes and
 * blocks sent and received. StartSendingTraffic loops while isSending is true, sending every
 * TrafficStreamBt stream's payload to its MAC once per round and then sleeping Interval. Incoming
 * data is counted by a handler that StartReceiving subscribes. The handler looks streams up by
 * sender MAC and adds a new stream when none matches. The send loop and the handler share Streams
 * under btStreamsLock.
 */
using System.Collections.Generic;
using System.Linq;
using Selvorio.Comm.Module;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.Product.Structure;
using Utilities;
using TestingInterfaces;

namespace Selvorio.Sqa.TestLibrary
{
    /// <summary>
    /// 通用BT流量发送与接收测试
    /// </summary>
    public class BtModuleTrafficTester : ModuleTrafficTester
    {
        /// <summary>
        /// Guards the send loop's snapshot and GetBtStream's find-or-add against each other.
        /// </summary>
        private readonly object btStreamsLock = new object();

        #region 构造函数
        /// <summary>
        /// BT通用流量测试
        /// </summary>
        /// <param name="module"></param>
        /// <param name="report"></param>
        public BtModuleTrafficTester(TestSystem.SelvorioControllerModule module, ResultReporter report)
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
            // A deferred query: each round's ToArray re-reads Streams, so streams added by the
            // receive handler are sent from the next round on.
            IEnumerable<TrafficStreamBt> btStreams = Streams.OfType<TrafficStreamBt>();

            //清零
            btStreams.ForEach(r => r.ClearCounters());

            while (isSending)    //线程运行标志
            {
                TrafficStreamBt[] streamSnapshot;
                lock (btStreamsLock)
                {
                    // The snapshot is taken under the lock, but the sends run outside it, so
                    // receive events are not blocked while data is going out.
                    streamSnapshot = btStreams.ToArray();
                }
                foreach (TrafficStreamBt stream in streamSnapshot)
                {
                    try
                    {
                        // The third argument is passed as 3000u on every send.
                        SendDataRsp senDataRsp = Module.Host.Bt.SendData(stream.DestinationMac, stream.Payload, 3000u);
                        if (senDataRsp.ReturnCode == AcmReturnCode.Success)
                        {
                            stream.TxBytes += (ulong)stream.Length;  //统计
                            stream.TxDataBlocks++;
                        }
                        else
                        {
                            // On a non-success code, partly sent bytes still count. For a 200-byte
                            // payload that reports sentLen 50, TxBytes grows by 50 and TxError by
                            // 1.
                            stream.TxBytes += senDataRsp.sentLen;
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
                }
                // One pause per round, taken after every stream in the snapshot has been tried.
                System.Threading.Thread.Sleep(Interval);  //数据周期
            }
            finishEvent.Set(); //通知线程运行结束
        }
        #endregion
        #region 流量接收
        /// <summary>
        /// 启动接收
        /// </summary>
        public override void StartReceiving()
        {
            // The subscription stays active until StopReceiving removes this same handler.
            Module.Host.Bt.DataReceived += BtDataReceived;
        }
        /// <summary>
        /// 停止接收
        /// </summary>
        public override void StopReceiving()
        {
            Module.Host.Bt.DataReceived -= BtDataReceived;
        }
        #endregion

        #region 统筹
        private void BtDataReceived(object sender, SelvorioModuleBtReceiveDataEventArgs e)
        {
            // Streams are keyed by MAC alone here, so all data from one address is counted on a
            // single stream.
            TrafficStreamBt stream = GetBtStream(e.Address);
            stream.RxBytes += (ulong)e.Data.Length;  //统计
            stream.RxDataBlocks++;
        }
        /// <summary>
        /// 获取BT流
        /// </summary>
        /// <param name="mac"></param>
        /// <returns></returns>
        public TrafficStreamBt[] GetBtStreams(MacAddress mac)
        {
            // Returns all streams for this MAC, or an empty array. Unlike GetBtStream, it creates
            // nothing and takes no lock.
            return GetStreams<TrafficStreamBt>().Where(r => r.DestinationMac == mac ).ToArray();
        }
        #region 私有辅助
        private TrafficStreamBt GetBtStream(MacAddress mac)
        {
            // Doing the lookup and the Add under one lock means concurrent receive events from a
            // new MAC create only one stream.
            lock (btStreamsLock)
            {
                TrafficStreamBt stream = Streams.OfType<TrafficStreamBt>().FirstOrDefault(r => r.DestinationMac == mac);
                if (stream == null)
                {
                    stream = new TrafficStreamBt(mac);
                    Streams.Add(stream);
                }
                return stream;
            }
        }
        #endregion
        #endregion
    }
}
