/*
 * Any packet exposes its raw bytes through ToBytes, which the Ethernet helpers and the logs read.
 */
using Utilities;

namespace Selvorio.Comm.Traffic
{
    public interface IPacket
    {
        byte[] ToBytes();
    }
}
