/*
 * Operations for emulating PPPoE clients or servers and ARP on a port, for sending UDP or IP
 * streams between emulated devices, and for clearing devices and streams. The start calls return a
 * uint, and the stop, result and stream calls take device ids.
 */
using System;
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public interface IEmulatedDevicePort
    {
        uint StartPPPoE(StackLayer2 stack, PppoeBlockParameter block, uint deviceCount = 1);
        void StopPPPoE(uint deviceId);
        PppoeSessionResult GetPPPoESessionResult(uint deviceId, uint clientIndex = 0);
        void RemoveAllEmulatedDevice();
        //Create a UDP stream
        ITestStream AddUdpStreamBlockInPPPoE(uint srcDeviceId, uint destDeviceId, IEmulatedDevicePort destDevice, UInt16 srcPort, UInt16 dstPort, UInt16 frameLength = 100);
        //Create a IP stream
        ITestStream AddIpStreamBlockInPPPoE(uint srcDeviceId, uint destDeviceId, IEmulatedDevicePort destDevice, UInt16 frameLength = 100);
        void RemoveAllStreams();

        //ARP
        uint StartArp(IpcpEncap ipcpEncap, IpAddress devIp, IpAddress gw, MacAddress devMac, out MacAddress gwMac, params Pair<ushort, VlanTag>[] vlans);
        void StopArp(uint deviceId);
    }
}
