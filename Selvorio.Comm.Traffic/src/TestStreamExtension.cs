/*
 * Samples a stream's Tx and Rx counter properties repeatedly over a time window and reports their
 * averages by property name. Before each sampling pass it refreshes the counters with
 * UpdateCounter, then reads every counter property found by reflection on ITestStream. When the
 * window ends it drops outliers from each property's samples and averages what remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public static class TestStreamExtension
    {
        /// <summary>
        /// 统计持续durationMs时间内，计数器更新的平均值。
        /// </summary>
        /// <param name="intervalMs">计数器更新的时间间隔</param>
        public static Dictionary<string, object> GetAverageCounters(this ITestStream stream, int durationMs = 3000, int intervalMs = 500, int streamIndex = 0)
        {
            // Holds each property's samples in the order they were read.
            Dictionary<PropertyInfo, List<object>> provValues = new Dictionary<PropertyInfo, List<object>>();

            StopWatch sp = new StopWatch();
            // The time check comes before the sleep, so 3000 ms with 500 ms intervals gives about
            // six passes. A duration of zero or less takes no samples and returns an empty
            // dictionary.
            while (sp.Elapsed < TimeSpan.FromMilliseconds(durationMs))
            {
                Thread.Sleep(intervalMs);
                stream.UpdateCounter(streamIndex);
                // The property list is reflected again on every pass, and the same ordered set is
                // returned each time.
                foreach (var prop in GetStatProperties())
                {
                    object v = prop.GetValue(stream, null);
                    if (!provValues.ContainsKey(prop))
                    {
                        provValues[prop] = new List<object>();
                    }
                    provValues[prop].Add(v);
                }
            }

            Dictionary<string, object> res = new Dictionary<string, object>();
            foreach (var prop in provValues.Keys)
            {
                var vals = provValues[prop].ToList();
                // With more than three samples, one lowest and one highest value are dropped: 10,
                // 12, 11, 50 leaves 12 and 11.
                if (vals.Count > 3)
                {
                    vals.Remove(vals.Min());
                    vals.Remove(vals.Max());
                }
                if (prop.PropertyType == typeof(double))
                {
                    // Double counters are averaged directly, with no truncation.
                    res[prop.Name] = vals.Cast<double>().Average();
                }
                else
                {
                    // Every non-double property must hold a boxed ulong, or the cast throws
                    // InvalidCastException. The values are averaged as decimal to avoid overflow,
                    // and the cast back truncates, so 11.5 becomes 11.
                    res[prop.Name] = (ulong)vals.Cast<ulong>().Average(v => (decimal)v);
                }
            }

            return res;
        }

        private static PropertyInfo[] GetStatProperties()
        {
            // The filter is a case-sensitive prefix match on the property name.
            return typeof(ITestStream).GetProperties().Where(p => p.Name.StartsWith("Tx") || p.Name.StartsWith("Rx")).ToArray();
        }
    }
}
