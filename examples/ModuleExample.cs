using System;
using System.Threading;
using Selvorio.Comm.Module;
using Selvorio.Comm.SerialPort;
using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product;
using Stubs.SelvorioModule;
using Utilities;

namespace Examples
{
    /// <summary>
    /// The module API against two module stand-ins: join an AP by DHCP, then a BT link and a send.
    /// </summary>
    static class ModuleExample
    {
        public static void Run(string[] args)
        {
            var air = new ModuleAir();
            air.AddAccessPoint(new AccessPoint("BenchAp", WifiSecurityCode.Wpa2_Aes_Psk, "secret123"));
            // Both devices get the same ModuleAir, the one that holds BenchAp. The using blocks
            // dispose them only after both hosts are cleaned.
            using (var deviceA = new SelvorioModuleDevice(air, "ModuleA", 0x001122330010))
            using (var deviceB = new SelvorioModuleDevice(air, "ModuleB", 0x001122330020))
            {
                var a = new SelvorioModuleHost(new SelvorioModuleHostComm(new BuiltInSerialPort(deviceA.Uart), SelvorioControlMode.ACM));
                var b = new SelvorioModuleHost(new SelvorioModuleHostComm(new BuiltInSerialPort(deviceB.Uart), SelvorioControlMode.ACM));

                Console.WriteLine("A baud rate: " + a.SystemInformation.GetBaudRate());
                Console.WriteLine("A Wi-Fi on: " + a.Wifi.SetWifiStatus(true));
                // This join uses a password that differs from the AP's "secret123". It comes
                // before the join with the right password, so the two results print side by side.
                Console.WriteLine("A join with a wrong password: " + a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "guess", 0, WifiBssType.Any, WifiBand.Default, null));
                Console.WriteLine("A join: " + a.Wifi.Join("BenchAp", WifiSecurity.Wpa2AesPsk, "secret123", 0, WifiBssType.Any, WifiBand.Default, null));
                Console.WriteLine("A status: " + a.Wifi.GetStationStatus());
                a.Network.ConfigureIp(true, null, null, null);
                Console.WriteLine("A IP by DHCP: " + a.Network.GetIpInformation().IpAddress);

                var received = new ManualResetEvent(false);
                // The handler is attached before A connects and sends, so a delivery during
                // SendData is not missed.
                b.Bt.DataReceived += (s, e) => { Console.WriteLine("B got over BT from " + e.Address + ": " + BitConverter.ToString(e.Data)); received.Set(); };
                a.Bt.SetModeMaster(true);
                Console.WriteLine("A BT connect to B: " + a.Bt.MasterConnect(b.Bt.GetMacAddress()));
                SendDataRsp rsp = a.Bt.SendData(b.Bt.GetMacAddress(), new byte[] { 0x48, 0x69 }, 1000);
                Console.WriteLine("A BT send: " + rsp.ReturnCode + ", " + rsp.sentLen + " bytes");
                // WaitOne returns false after 2 s if B got nothing. The result is ignored, so the
                // example still goes on and ends.
                received.WaitOne(2000);

                a.Clean();
                b.Clean();
            }
        }
    }
}
