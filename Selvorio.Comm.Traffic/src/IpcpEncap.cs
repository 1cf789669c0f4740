/*
 * Names the IP choice: IPv4 only, IPv6 only, or both.
 */
namespace Selvorio.Comm.Traffic
{
    public enum IpcpEncap
    {
        IPV4,
        IPV6,
        DualStack,
    }
}
