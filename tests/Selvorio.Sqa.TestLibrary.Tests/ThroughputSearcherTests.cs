using System.Collections.Generic;
using TestingInterfaces;
using Xunit;

namespace Selvorio.Sqa.TestLibrary.Tests
{
    public class ThroughputSearcherTests
    {
        [Fact]
        public void StartSearch_HalvesTowardMinAfterAPassAndStopsWithinResolution()
        {
            // A link that loses 6% of the data when sent faster than every 80 ms.
            var tried = new List<int>();
            ulong received = 0;
            var results = new List<string>();
            var searcher = new ThroughputSearcher(new ResultReporter())
            {
                StartInterval = 100,
                MinInterval = 20,
                MaxInterval = 100,
                Margin = 5,
                Resolution = 30,
                TestDuration = 1000,
                SendTrafficAction = (length, interval, duration) =>
                {
                    tried.Add(interval);
                    ulong sent = (ulong)(length * 1000);
                    received = interval >= 80 ? sent : sent * 94 / 100;
                    return sent;
                },
                GetReceiveCountAction = () => received,
                OutputResultAction = (passed, length, best, throughput) => results.Add(passed + " " + length + " " + best + " " + throughput),
            };
            searcher.SetDataLengthList(10);

            searcher.StartSearch();

            // 100 passes: step (100-20)/2 = 40 > 30, so 60 is next; 60 loses 6% > 5%: step (100-60)/2 = 20 <= 30 ends it.
            Assert.Equal(new[] { 100, 60 }, tried);
            Assert.Equal(new[] { "True 10 100 10" }, results);
        }
    }
}
