/*
 * Exposes a port address only through a text description.
 */
namespace Selvorio.Comm.Traffic
{
    public interface ITrafficPortAddress
    {
        string GetDescription();
    }
}
