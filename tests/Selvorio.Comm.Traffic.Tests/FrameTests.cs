using System.Linq;
using Selvorio.Comm.Traffic;
using Utilities;
using Xunit;

namespace Selvorio.Comm.Traffic.Tests
{
    public class FrameTests
    {
        static readonly MacAddress Sa = new MacAddress("00:11:22:33:44:55");
        static readonly MacAddress Da = new MacAddress("66:77:88:99:aa:bb");

        [Fact]
        public void Frame_MacVlanAndCosAccessors()
        {
            // VLAN 100 gives TCI 0x0064.
            var f = new Frame(Sa, Da, 100);
            // DA, SA, 0x8100, TCI 0x0064, zeros to 60 bytes.
            var expected = new byte[60];
            new byte[] { 0x66, 0x77, 0x88, 0x99, 0xaa, 0xbb, 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x81, 0x00, 0x00, 0x64 }.CopyTo(expected, 0);
            Assert.Equal(expected, f.ToBytes());
            Assert.True(f.HasVLANTag);
            Assert.Equal(Da, f.GetEthDa());
            Assert.Equal(Sa, f.GetEthSa());
            Assert.Equal(0x8100, f.GetEthProtocol());

            // The PCP sits in the top three bits: 5 << 13 = 0xa000, which with VLAN 100 gives
            // 0xa064.
            f.COS = 5;
            Assert.Equal(new byte[] { 0xa0, 0x64 }, f.FrameData.Skip(14).Take(2));
            Assert.Equal(100, f.VlanID);

            // Outer tag PCP 3 VLAN 10, inner tag PCP 5 VLAN 20.
            f.SetupDoubleVLAN(3, 10, 5, 20);
            // Each TCI is PCP << 13 | VLAN: 0x6000 | 10 = 0x600a and 0xa000 | 20 = 0xa014.
            Assert.Equal(new byte[] { 0x81, 0x00, 0x60, 0x0a, 0x81, 0x00, 0xa0, 0x14 }, f.FrameData.Skip(12).Take(8));
            Assert.True(f.HasVLANTag2);
            Assert.Equal(20, f.VlanID2);
            Assert.Equal(5, f.COS2);

            // Untagged: 0x0800, then 0x45 and TOS 2 in the precedence bits (0x40).
            var ip = new Frame(Sa, Da, 0);
            ip.SetupIP(2);
            // TOS 2 goes into the precedence bits: 2 << 5 = 0x40.
            Assert.Equal(new byte[] { 0x08, 0x00, 0x45, 0x40 }, ip.FrameData.Skip(12).Take(4));
            Assert.Equal(Frame.ProtocalTypes.IP, ip.Protocal);
            Assert.Equal(2, ip.TOS);

            Assert.Throws<SelvorioInvalidOperationException>(() => new Frame(13).GetEthDa());
        }
    }
}
