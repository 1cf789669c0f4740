/*
 * Declares Blank, a class with no members, in the Messages namespace.
 */
namespace Messages
{
    public class Blank
    {
    }
}
