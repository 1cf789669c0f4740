/*
 * Attributes that attach a display description to a class or enum. The abstract variant also lists
 * the subtypes it allows, and it rejects an empty list when the attribute is constructed.
 */
using System;

namespace Utilities
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum)]
    public class TypeDisplayInfoAttribute : Attribute
    {
        public string TypeDescription { get; private set; }
        public TypeDisplayInfoAttribute(string desc)
        {
            TypeDescription = desc;
        }
    }
    public class TypeDisplayInfoAbstractAttribute : TypeDisplayInfoAttribute
    {
        public Type[] AllowedSubTypes { get; private set; }
        public TypeDisplayInfoAbstractAttribute(string desc, params Type[] allowedSubTypes) : base(desc)
        {
            // Applying the attribute with only a description gives an empty array, which throws
            // here.
            if (allowedSubTypes.Length == 0)
            {
                throw new ArgumentNullException ("allowedSubTypes", "Must specify at least one subtype");
            }
            this.AllowedSubTypes = allowedSubTypes;
        }
    }

}
