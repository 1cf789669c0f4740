/*
 * A transmit rate that callers see only as text.
 */
namespace Selvorio.Comm.Traffic
{
    public interface ITrafficRate
    {
        string GetDescription();
    }
}
