/*
 * Enumerations of emulated device roles and the PPP authentication methods they can use.
 */
namespace Selvorio.Comm.Traffic
{
    //Different device type
    public enum DeviceType
    {
        Basic,
        PPPoEClient,
        PPPoEServer
    }

    public enum Authentication
    {
        NONE,
        AUTO,
        PAP,
        CHAP_MD5,
    }
}
