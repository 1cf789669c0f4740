using System;

namespace Utilities
{
    /// <summary>
    /// Base of the classes that show a number in another way (an alias of the number). It holds
    /// the number itself.
    /// </summary>
    [Serializable]
    public class NumberWrapper<T>
    {
        public T Value { get; set; }

        public NumberWrapper()
        {
        }

        public NumberWrapper(T value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }
}
