using System;
using System.ComponentModel;

namespace Utilities
{
    /// <summary>
    /// Tells which element of a collection changed which property.
    /// </summary>
    public class ElementPropertyChangedEventArgs<T> : EventArgs
    {
        public T Element { get; private set; }
        public PropertyChangedEventArgs PropertyChangedArgs { get; private set; }

        public ElementPropertyChangedEventArgs(T element, PropertyChangedEventArgs propertyChangedArgs)
        {
            Element = element;
            PropertyChangedArgs = propertyChangedArgs;
        }
    }
}
