using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Utilities
{
    /// <summary>
    /// Reflection helpers for properties.
    /// </summary>
    public static class PropertyGetter
    {
        /// <summary>
        /// The type's properties in the order they are written in the source: those of the base
        /// classes first, then each class's own in declaration order.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetPropertiesInDeclareOrder(Type type, BindingFlags flags)
        {
            var hierarchy = new List<Type>();
            for (Type t = type; t != null; t = t.BaseType)
            {
                hierarchy.Insert(0, t);
            }
            PropertyInfo[] all = type.GetProperties(flags);
            return all.OrderBy(p => hierarchy.IndexOf(p.DeclaringType)).ThenBy(p => p.MetadataToken);
        }
    }
}
