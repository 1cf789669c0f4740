namespace Utilities
{
    /// <summary>
    /// Receives captured program output as one string.
    /// </summary>
    public delegate void StringSender(string str);
}
