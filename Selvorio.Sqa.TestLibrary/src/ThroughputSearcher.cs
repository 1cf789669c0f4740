/*
 * For each payload length, searches for the shortest send interval at which loss stays within
 * Margin percent. The traffic runs through delegates the caller supplies: SendTrafficAction sends
 * and returns the sent count, GetReceiveCountAction returns the received count, and
 * OutputResultAction receives the outcome. The search bisects the interval between MinInterval and
 * MaxInterval and stops once the next step would be no larger than Resolution. SetDataLengthList
 * and all three delegates must be set before StartSearch.
 */
using System;
using System.Collections.Generic;
using TestingInterfaces;
using System.Threading;

namespace Selvorio.Sqa.TestLibrary
{
    public class ThroughputSearcher
    {
        private ResultReporter reporter;
        private int[] dataLength;

        public int StartInterval { get; set; }
        public int MinInterval { get; set; }
        public int MaxInterval { get; set; }
        /// <summary>
        /// Allowed loss in percent: 1 means 1%, compared against the loss ratio times 100.
        /// </summary>
        public double Margin { get; set; }
        public int Resolution { get; set; }
        public int TestDuration { get; set; }

        /// <summary>
        /// Called with (data length, interval, TestDuration) and returns the count sent.
        /// </summary>
        public Func<int, int, int, ulong> SendTrafficAction { get; set; }

        public Func<ulong> GetReceiveCountAction { get; set; }

        /// <summary>
        /// Receives (any interval passed, data length, last passed interval or 0, throughput).
        /// </summary>
        public Action<bool, int, int, double> OutputResultAction { get; set; }

        public ThroughputSearcher(ResultReporter reporter)
        {
            this.reporter = reporter;
        }

        public void SetDataLengthList(params int[] lengthList)
        {
            dataLength = lengthList;
        }

        /// <summary>
        /// Example with StartInterval 100, MinInterval 0, MaxInterval 200, Resolution 5. 100 passes
        /// (step 50, next 50), then 50 fails (step 25, next 75). 75 passes (step 12, next 63), then
        /// 63 fails (step 6, next 69). 69 passes with step 3, so the search stops and reports 69.
        /// </summary>
        public void StartSearch()
        {
            foreach (int length in dataLength)
            {
                reporter.PushNode("Start Search Throughput at Data Len " + length + " Bytes");
                reporter.Add(TestOutcome.Inconclusive, "Test Parameters", String.Format("Parameters:\r\nStart Interval:{0}ms \r\nMin Interval:{1}ms \r\nMax Interval:{2}ms. \r\nMargin:{3}.\r\nResolution:{4}ms. \r\nTest Duration:{5}", StartInterval, MinInterval, MaxInterval, string.Format("{0}%",Margin.ToString()), Resolution, TestDuration));

                // Bounds are reset for each length, so every length runs its own search.
                int interval = StartInterval;
                int min = MinInterval;
                int max = MaxInterval;
                double throughput = 0;
                List<int> passedInterval = new List<int>();
                while (true)
                {
                    reporter.PushNode(String.Format("Start Traffic at Data Length {0}, Interval {1}ms", length, interval));
                    reporter.Add(TestOutcome.Inconclusive, "Sending traffic...");
                    ulong sendCount = 0;
                    try
                    {
                        sendCount = SendTrafficAction(length, interval, TestDuration);
                    }
                    catch (Exception ex)
                    {
                        // A send failure ends this length's search, but intervals that passed so
                        // far are still reported.
                        reporter.Add(TestOutcome.Failed, "Failed To Send Data!", ex.ToString());
                        reporter.PopNode();
                        break;
                    }

                    reporter.Add(TestOutcome.Inconclusive, "Stop sending Traffic, Waiting for count stable");
                    // Lets in-flight data arrive before the receive count is read.
                    Thread.Sleep(5000);

                    ulong receiveCount = GetReceiveCountAction();
                    int step = 0;

                    // Abs makes a surplus count as loss too: 102 received for 100 sent gives 2%. A
                    // send count of 0 makes the ratio NaN or infinite, which fails the comparison
                    // below, so that interval counts as failed.
                    double margin = Math.Abs(GetMargin(sendCount, receiveCount));
                    reporter.Add(TestOutcome.Inconclusive, String.Format("SendData-{0}, RcvData-{1}, PER-{2}", sendCount.ToString(), receiveCount.ToString(), margin.ToString("p")));
                    if (margin * 100 <= Margin)
                    {
                        passedInterval.Add(interval);

                        // Passed: bisect toward min, and make this interval the new upper bound.
                        step = (interval - min) / 2;
                        reporter.Add(TestOutcome.Inconclusive, "Interval " + interval + "ms result passed");
                        // Throughput from the latest passing run, as the received count per unit
                        // of TestDuration.
                        throughput = (double)receiveCount / TestDuration;
                        if (step <= Resolution)
                        {
                            reporter.PopNode();
                            break;
                        }
                        else
                        {
                            max = interval;
                            interval -= step;
                        }
                    }
                    else
                    {
                        // Failed: bisect toward the current upper bound, and make this interval
                        // the new lower bound.
                        step = (max - interval) / 2;
                        reporter.Add(TestOutcome.Inconclusive, "Interval " + interval + "ms result Failed");
                        if (step <= Resolution)
                        {
                            reporter.PopNode();
                            break;
                        }
                        else
                        {
                            min = interval;
                            interval += step;
                        }
                    }
                    reporter.Add(TestOutcome.Inconclusive, "Next Interval " + interval + "ms");
                    reporter.PopNode();
                } // while true

                // The last entry in passedInterval is the shortest passing interval, since each
                // later pass lies below the bound set by the one before.
                OutputResultAction(passedInterval.Count > 0, length, passedInterval.Count > 0 ? passedInterval[passedInterval.Count - 1] : 0, throughput);
                reporter.PopNode();
            }
        }

        /// <summary>
        /// Loss ratio (sent - received) / sent; for example, 1000 sent and 990 received give 0.01,
        /// logged as a percentage.
        /// </summary>
        private double GetMargin(ulong send, ulong receive)
        {
            double result = ((double)send - (double)receive) / send;
            reporter.Add(TestOutcome.Inconclusive, "Traffic Test Result", String.Format("Bytes Sent: {0}, Bytes Received: {1}, Loss Ration: {2}", send, receive, result.ToString("P2")));
            return result;
        }
    }
}
