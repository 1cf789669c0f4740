using System;
using System.Collections.Generic;
using NativeWifi;
using Utilities;
using Xunit;

namespace Utilities.Tests
{
    public class WlanTests
    {
        /// <summary>
        /// 2.4 GHz channels are 2407 + 5·n MHz (6 gives 2437), except 14 at 2484. At 80 MHz,
        /// channel 52 is centred at 5290 rather than 5260.
        /// </summary>
        [Theory]
        [InlineData(IeeeChannelIndex.Channel6, IeeeChannelBandwidth.Twenty, 2437)]
        [InlineData(IeeeChannelIndex.Channel14, IeeeChannelBandwidth.Fourty, 2484)]
        [InlineData((IeeeChannelIndex)52, IeeeChannelBandwidth.Eighty, 5290)]
        [InlineData((IeeeChannelIndex)100, IeeeChannelBandwidth.Fourty, 5510)]
        [InlineData((IeeeChannelIndex)157, IeeeChannelBandwidth.Eighty, 5775)]
        public void CenterFrequency(IeeeChannelIndex channel, IeeeChannelBandwidth bw, int mhz)
        {
            Assert.Equal(mhz, myWlan.GetCenterFrequency(channel, bw));
        }

        [Fact]
        public void CenterFrequency_RefusesWideChannelsAt24GHzAndUnknownChannels()
        {
            // 80 MHz is refused at 2.4 GHz, and channel 20 is in no band.
            Assert.Throws<InvalidOperationException>(() => myWlan.GetCenterFrequency(IeeeChannelIndex.Channel6, IeeeChannelBandwidth.Eighty));
            Assert.Throws<InvalidOperationException>(() => myWlan.GetCenterFrequency((IeeeChannelIndex)20, IeeeChannelBandwidth.Twenty));
        }

        [Fact]
        public void GetBSSList_AppendsOneEntryPerAccessPoint()
        {
            // AccessPoints is static and shared, so it is replaced under its lock.
            lock (WlanClient.AccessPoints)
            {
                WlanClient.AccessPoints.Clear();
                WlanClient.AccessPoints.Add(new Wlan.AccessPoint { Ssid = "bench-ap", Rssi = -55, Bssid = new byte[] { 0x00, 0x1b, 0x7f, 0x80, 0xc4, 0xff } });
                // An access point without a Bssid must still be listed.
                WlanClient.AccessPoints.Add(new Wlan.AccessPoint { Ssid = "other", Rssi = -80 });
            }
            var list = new List<WIFIBSSID> { new WIFIBSSID { ssid = "kept" } };
            // Entries are appended, and the existing ones stay.
            myWlan.GetBSSList(ref list);
            Assert.Equal(new[] { "kept", "bench-ap", "other" }, list.ConvertAll(b => b.ssid));
            Assert.Equal(-55, list[1].rssi);
            // Bssid bytes become uppercase hex with no separators.
            Assert.Equal("001B7F80C4FF", list[1].bssid);
        }
    }
}
