/*
 * Drives Bluetooth Low Energy traffic through the module's host and keeps per-stream send and
 * receive counters. StartSendingTraffic loops while isSending is true: each round it sends every
 * TrafficStreamBle stream's payload once, then sleeps Interval. Each stream is sent either to a
 * handle or as plain data. Received data arrives through a handler subscribed by StartReceiving.
 * That handler finds or creates a stream keyed by MAC and handle, so a peer not yet listed gains a
 * stream that later send rounds also use. The send loop and the handler share Streams, and both
 * reach it under bleStreamsLock.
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
    /// 通用BLE流量发送与接收测试
    /// </summary>
    public class BleModuleTrafficTester : ModuleTrafficTester
    {
        /// <summary>
        /// Serialises the send loop's snapshot of Streams with GetBleStream's find-or-add, so a
        /// stream is never added while a snapshot is being taken.
        /// </summary>
        private readonly object bleStreamsLock = new object();

        #region 构造函数
        /// <summary>
        /// BLE通用流量测试
        /// </summary>
        /// <param name="module"></param>
        /// <param name="report"></param>
        public BleModuleTrafficTester(TestSystem.SelvorioControllerModule module, ResultReporter report)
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
            // This is a deferred query over Streams, not a copy: each later ToArray runs it again,
            // so streams added after sending starts are picked up.
            IEnumerable<TrafficStreamBle> bleStreams = Streams.OfType<TrafficStreamBle>();

            //清零
            bleStreams.ForEach(r => r.ClearCounters());

            // isSending is the run flag. Clearing it ends the loop only after the current round
            // and its sleep have finished.
            while (isSending)    //线程运行标志
            {
                TrafficStreamBle[] streamSnapshot;
                lock (bleStreamsLock)
                {
                    // Taking an array under the lock lets the slow sends below run without holding
                    // the lock, so receive events can still add streams in the meantime.
                    streamSnapshot = bleStreams.ToArray();
                }
                foreach (TrafficStreamBle stream in streamSnapshot)
                {
                    // Streams with SendbyHandle set write to DestinationMac and Destinationhandle.
                    // All others go through SendData to the MAC alone.
                    if (stream.SendbyHandle == true)
                    {
                        try
                        {
                            // This call reports only success or failure. A false result adds
                            // nothing to TxBytes, unlike the SendData path, which credits partly
                            // sent bytes.
                            if (Module.Host.Ble.SetDataByHandle(stream.DestinationMac, stream.Destinationhandle, stream.Payload))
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
                    }
                    else
                    {
                        try
                        {
                            SendDataRsp senDataRsp = Module.Host.Ble.SendData(stream.DestinationMac, stream.Payload);
                            if (senDataRsp.ReturnCode == AcmReturnCode.Success)
                            {
                                stream.TxBytes += (ulong)stream.Length;  //统计
                                stream.TxDataBlocks++;
                            }
                            else
                            {
                                // A failed SendData still counts what it reports as sent. For
                                // example, a 100-byte payload with sentLen 40 adds 40 to TxBytes
                                // and 1 to TxError.
                                stream.TxBytes += senDataRsp.sentLen;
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
                    }
                }
                // The sleep runs once per round, after all streams have been sent, whatever the
                // number of streams.
                System.Threading.Thread.Sleep(Interval);  //数据周期
            }
            // Set only after the loop exits, so whoever waits on finishEvent knows no further
            // sends or counter updates come from this thread.
            finishEvent.Set(); //通知线程运行结束
        }
        #endregion
        #region 流量接收
        /// <summary>
        /// 启动接收
        /// </summary>
        public override void StartReceiving()
        {
            // StopReceiving removes this same handler, so the two calls are meant to be made in
            // pairs.
            Module.Host.Ble.DataReceivedByHandle += BleDataReceivedByHandle;
        }
        /// <summary>
        /// 停止接收
        /// </summary>
        public override void StopReceiving()
        {
            Module.Host.Ble.DataReceivedByHandle -= BleDataReceivedByHandle;
        }
        #endregion

        #region 统筹
        private void BleDataReceivedByHandle(object sender, SelvorioModuleBleReceiveDataByHandleEventArgs e)
        {
            // Passes true for byHandle, so a stream created here for an unknown MAC and handle is
            // constructed as a by-handle stream.
            TrafficStreamBle stream = GetBleStream(e.Address, e.handle, true);
            stream.RxBytes += (ulong)e.Data.Length;  //统计
            stream.RxDataBlocks++;
        }
        /// <summary>
        /// 获取BLE流
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="handle"></param>
        /// <param name="byHandle"></param>
        /// <returns></returns>
        public TrafficStreamBle[] GetBleStreams(MacAddress mac, ushort handle, bool byHandle)
        {
            // Only reads: it returns every stream whose MAC and handle both match, or an empty
            // array, and never creates one. It filters through the base GetStreams rather than
            // under bleStreamsLock.
            return GetStreams<TrafficStreamBle>().Where(r => r.DestinationMac == mac &&
                                                             r.Destinationhandle == handle).ToArray();
        }

        #region 私有辅助

        private TrafficStreamBle GetBleStream(MacAddress mac, ushort handle, bool byHandle)
        {
            // The lookup and the Add happen inside one lock. Two events from the same MAC and
            // handle therefore yield one stream, not two.
            lock (bleStreamsLock)
            {
                TrafficStreamBle stream = Streams.OfType<TrafficStreamBle>().FirstOrDefault(r => r.DestinationMac == mac &&
                                                                                                 r.Destinationhandle == handle);
                if (stream == null)
                {
                    stream = new TrafficStreamBle(mac, handle, byHandle);
                    Streams.Add(stream);
                }
                return stream;
            }
        }
        #endregion
        #endregion
    }
}
