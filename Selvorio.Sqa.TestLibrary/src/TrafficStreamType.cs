/*
 * Lists the traffic stream kinds: Wifi, Bt, Ble and Ethernet.
 */
namespace Selvorio.Sqa.TestLibrary
{
    public enum TrafficStreamType
    {
        Wifi,
        Bt,
        Ble,
        Ethernet
    }
}
