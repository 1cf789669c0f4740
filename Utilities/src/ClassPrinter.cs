using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// Prints an object's public properties and fields as text, for ToString methods.
    /// </summary>
    public static class ClassPrinter
    {
        /// <summary>
        /// Objects being printed on this thread. A value that is already being printed (a back
        /// reference to a parent, or a ToString that prints itself) is shown by its type name
        /// only, so printing never loops.
        /// </summary>
        [ThreadStatic]
        private static HashSet<object> printing;

        /// <summary>
        /// Single line: "TypeName { A = 1, B = x }". Multiline: the type name, then one
        /// "  Name: value" line per member. A collection prints its items instead: "[1, 2]" on one
        /// line, or one item per line. Members are read in declaration order; a getter that throws
        /// shows the exception's type name.
        /// </summary>
        public static string WriteObject(object obj, bool multiline = false)
        {
            if (obj == null) return "null";
            if (printing == null) printing = new HashSet<object>(ReferenceEqualityComparer.Instance);
            if (!printing.Add(obj)) return obj.GetType().Name;
            try
            {
                IEnumerable items = obj as IEnumerable;
                if (items != null && !(obj is string))
                {
                    List<string> values = items.Cast<object>().Select(Value).ToList();
                    return multiline ? string.Join(Environment.NewLine, values) : "[" + string.Join(", ", values) + "]";
                }

                var members = new List<KeyValuePair<string, string>>();
                Type type = obj.GetType();
                foreach (PropertyInfo p in PropertyGetter.GetPropertiesInDeclareOrder(type, BindingFlags.Public | BindingFlags.Instance))
                {
                    if (p.GetIndexParameters().Length != 0 || p.GetGetMethod() == null) continue;
                    string value;
                    try { value = Value(p.GetValue(obj, null)); }
                    catch (TargetInvocationException e) { value = (e.InnerException ?? e).GetType().Name; }
                    members.Add(new KeyValuePair<string, string>(p.Name, value));
                }
                foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(f => f.MetadataToken))
                {
                    members.Add(new KeyValuePair<string, string>(f.Name, Value(f.GetValue(obj))));
                }

                StringBuilder sb = new StringBuilder(type.Name);
                if (multiline)
                {
                    foreach (var m in members)
                    {
                        sb.AppendLine();
                        sb.Append("  ").Append(m.Key).Append(": ").Append(m.Value);
                    }
                }
                else
                {
                    sb.Append(" { ").Append(string.Join(", ", members.Select(m => m.Key + " = " + m.Value))).Append(" }");
                }
                return sb.ToString();
            }
            finally
            {
                printing.Remove(obj);
            }
        }

        private static string Value(object value)
        {
            if (value == null) return "null";
            if (printing.Contains(value)) return value.GetType().Name;
            if (value is byte[]) return BitConverter.ToString((byte[])value);
            if (value is IEnumerable && !(value is string)) return WriteObject(value);
            // A ToString that calls back into WriteObject for an object already being printed
            // gets the short form from the guard in WriteObject.
            return value.ToString();
        }

        private class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
