using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Utilities
{
    public partial class Pair<T, U> : ICloneable, IEquatable<Pair<T, U>>
    {
        T _first;
        U _second;


        public T First
        {
            get { return _first; }
            set { _first = value; }
        }

        public U Second
        {
            get { return _second; }
            set { _second = value; }
        }

        public Pair()
        {

        }

        public Pair(T first, U second)
        {
            _first = first;
            _second = second;
        }

        public object Clone()
        {
            // Copies only the two references; reference-type halves stay shared with the original.
            Pair<T, U> tmp = new Pair<T, U>(_first, _second);
            return tmp;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Pair<T, U>);
        }

        public bool Equals(Pair<T, U> other)
        {
            if (other == null)
            {
                return false;
            }

            return EqualsHelper(First, other.First) && EqualsHelper(Second, other.Second);
        }

        /// <summary>
        /// The halves are compared as objects, so value-type halves are boxed and matched with
        /// their own Equals. Two null halves count as equal.
        /// </summary>
        private static bool EqualsHelper(object a, object b)
        {
            if (a == null && b == null)
            {
                return true;
            }

            if ((a == null) || (b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        /// <summary>
        /// XOR combining gives (a, b) and (b, a) the same hash, and any pair with equal halves
        /// hashes to 0. Equality still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
            if (First != null)
            {
                hashCode ^= First.GetHashCode();
            }
            if (Second != null)
            {
                hashCode ^= Second.GetHashCode();
            }
            return hashCode;
        }

        public override string ToString()
        {
            return string.Format("{0} => {1}", _first, _second);
        }
    }

    public class Triple<T, U, V>
    {
        public T First { get; set; }

        public U Second { get; set; }

        public V Third { get; set; }

        public Triple() { }

        public Triple(T first, U second, V third)
        {
            this.First = first;
            this.Second = second;
            this.Third = third;
        }
    }

    public class SimpleEventArgs<T> : EventArgs
    {
        public T Item { get; private set; }
        public SimpleEventArgs(T item)
        {
            Item = item;
        }
    }

    public class SimpleCancelEventArgs<T> : SimpleEventArgs<T>
    {

        public bool Cancel { get; set; }
        public SimpleCancelEventArgs(T item)
            : base(item)
        {
            Cancel = false;
        }
    }



    public static class util
    {
        #region object/string manipulation methods

        public static IEnumerable<T> GetConstituentValues<T>(T val)
        {
            return GetConstituentValues((object)val, typeof(T)).Cast<T>();
        }
        public static IEnumerable<object> GetConstituentValues(object val)
        {
            return GetConstituentValues(val, val.GetType());
        }


        public static object ConvertType(object value, Type type)
        {
            if (value == null)
                return null;

            if (value.GetType() == type)
                return value;

            // A Nullable<X> target converts to X first and then wraps, so a value of 5 for int?
            // comes back boxed as the int 5.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                return Activator.CreateInstance(type, new object[] { ConvertType(value, type.GetGenericArguments()[0]) });

            // Int24 and UInt24 values are widened to int or uint first, so Convert.ChangeType only
            // ever sees built-in types.
            if (value is Utilities.UInt24)
                return ConvertType((uint)(UInt24)value, type);
            if (value is Utilities.Int24)
                return ConvertType((int)(Int24)value, type);

            if (type == typeof(Utilities.UInt24))
                return new UInt24((uint)ConvertType(value, typeof(uint)));
            if (type == typeof(Utilities.Int24))
                return new Int24((int)ConvertType(value, typeof(int)));

            // Enums go through their string form, so both a member name and a numeric value such
            // as 3 are accepted.
            if (type.IsEnum)
                return Enum.Parse(type, value.ToString());


            // Throws InvalidCastException or OverflowException when Convert cannot map the value,
            // for example 300 to byte.
            return Convert.ChangeType(value, type);
        }
        public static T ConvertType<T>(object value)
        {
            return (T)ConvertType(value, typeof(T));
        }



        /// <summary>
        /// Removes all of the characters from str that condition evaluates to true, and returns the updated string
        /// </summary>
        /// <param name="str"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static string RemoveAll(string str, Predicate<char> condition)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
                if (!condition(c))
                    sb.Append(c);

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Iterates over all the enumerables passed in in the order they are passed in, yielding each enumerables items as it iterates
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerables"></param>
        /// <returns></returns>
        public static IEnumerable<T> CombineEnumerables<T>(params IEnumerable<T>[] enumerables)
        {
            return CombineEnumerables((IEnumerable<IEnumerable<T>>)enumerables);
        }

        public static IEnumerable<T> CombineEnumerables<T>(IEnumerable<IEnumerable<T>> enumerables)
        {
            foreach (var enumerable in enumerables)
                foreach (var subEnum in enumerable)
                    yield return subEnum;
        }

        #region string-parsing (and other string-manipulating) methods

        /// <summary>
        /// Checks whether an object of this type can be created using string.Parse()
        /// First it does a check to see if it's a type we know can be created this way
        /// like builtins, nullables, and enums, then it falls back on reflection and
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsParsable(Type type)
        {
            if (type == null)
                return false;
            if (type == typeof(string) || type.IsEnum || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)))
                return true;

            var method = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
            return (method != null && method.ReturnType == type);
        }

        /// <summary>
        /// Attempts to create an object of runtime type "type" using the corresponding string.Parse(str),
        /// first it checks for builtin types and special types like enums and nullables in order to speed things up
        /// It returns null if it fails to create the object
        /// </summary>
        /// <param name="type"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static object TryParse(Type type, string str)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            if (type == typeof(string))
                return str;

            // Enum.Parse throws on an unknown name rather than returning null, so this path never
            // yields null.
            if (type.IsEnum)
                return Enum.Parse(type, str);

            // A nullable target parses as its underlying type; the boxed result is the same as a
            // boxed nullable holding it.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                return TryParse(type.GetGenericArguments()[0], str);

            var method = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);


            // The Parse method must return exactly the target type, so a Parse(string) that
            // returns a base type is not used.
            if (method != null && method.ReturnType == type)
            {
                try
                {
                    return method.Invoke(null, new[] { str });
                }
                catch
                {
                    // Any exception from the Parse call, including a null or badly formed string,
                    // is turned into a null result.
                    return null;
                }
            }

            return null;
        }


        public static object Parse(Type type, string str)
        {
            object tmp = TryParse(type, str);

            // A null from TryParse, including when str itself is null for string, becomes a
            // FormatException.
            if (tmp == null)
                throw new FormatException(string.Format("\"{0}\" is not a valid {1}", str, type.Name));

            return tmp;
        }

        public static T TryParse<T>(string str)
        {
            object tmp = TryParse(typeof(T), str);
            // A failed parse gives default(T), which cannot be told apart from a real 0 or false.
            return tmp != null ? (T)tmp : default(T);
        }

        public static T Parse<T>(string str)
        {
            return (T)Parse(typeof(T), str);
        }



        /// <summary>
        /// turns an unsigned integer type (uint, ushort, ulong, byte, etc.) into
        /// a string that gives the hex representation of a given value, just like valueAsString("X")
        /// except with a sort of type-based width. For example, ToHexString((ushort)10) would give 0x000A,
        /// same for ToHexString(10) (since the default numeric type is int), but ToHexString((byte)10) gives
        /// 0x0A
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToHexString<T>(T obj)
        {
            // The hex width is two digits per byte. A type reporting 3 bytes prints with X6, so 10
            // becomes 0x00000A.
            if (obj is IHasByteLength)
                return string.Format("0x{0:X" + ((((IHasByteLength)(object)obj).IGetByteLength()) * 2).ToString() + "}", obj);

            // Value types use their marshalled size: ushort gives X4 ("0x000A") and byte gives X2
            // ("0x0A").
            if (typeof(T).IsValueType)
                return string.Format("0x{0:X" + ((Marshal.SizeOf(typeof(T))) * 2).ToString() + "}", obj);

            return string.Format("0x{0:X}", obj);
        }


        /// <summary>
        /// turns a string of the form 0x0123456789ABCDEF into a number T, where T is an integer type, such as ushort, int, ulong, UInt24 or byte
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <returns></returns>
        public static T FromHexString<T>(string str)
        {
            str = str.Trim();
            if (str.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
                str = str.Substring(2);
            // The text is always parsed as a ulong first. The narrowing to T then throws
            // OverflowException if the value does not fit, so "0x1FF" fails for byte.
            return ConvertType<T>(ulong.Parse(str, System.Globalization.NumberStyles.HexNumber));
        }

        /// <summary>
        /// looks for new lines in byte array s and calls EventArgs on the event handler e, using an object sender as
        /// the sender argument (s is usually for receiving or transmitting data over some kind of serial connection
        /// which is copied into the array)
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        /// <param name="sender"></param>
        public static void SignalEventForNewLines(byte[] s, EventHandler e, object sender)
        {
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == 10 || s[i] == 13)
                {
                    // A mixed CR/LF pair raises one event. Two identical break bytes raise two
                    // events, one per empty line.
                    if ((i + 1) < s.Length && (s[i + 1] == 10 || s[i + 1] == 13) && s[i] != s[i + 1])
                        i++;

                    e.Invoke(sender, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// Returns the a string read from the MemoryStream ms, automatically adjusting ms to point to the next line afterwards and condensing the buffer
        /// </summary>
        /// <param name="ms"></param>
        public static string ReadLineFrom(MemoryStream ms)
        {
            // The scan always starts at offset 0, whatever the caller's position is. The buffer is
            // expected to hold only unread data, which the compaction below keeps true.
            ms.Position = 0;
            var buf = ms.GetBuffer();
            int contains = -1;
            int firstNLOcc = 0;
            // Bytes in the buffer past ms.Length are stale, so the scan stops at the stream length
            // as well as the buffer length.
            for (int i = 0; i < buf.Length && i < ms.Length; i++)
            {
                if (buf[i] == 10 || buf[i] == 13)
                {
                    firstNLOcc = i;
                    contains = i + 1;
                    // A CR LF or LF CR pair is one line break, so both bytes are consumed. CR CR
                    // or LF LF counts as two breaks.
                    if ((i + 1) < buf.Length && (i + 1) < ms.Length && (buf[i + 1] == 10 || buf[i + 1] == 13) && buf[i] != buf[i + 1])
                        contains = i + 2;
                    break;
                }
            }

            // With no line break yet, the stream length is unchanged and the partial line stays
            // buffered, but Position is left at 0.
            if (contains == -1)
                return null;


            // The returned text excludes the line-break bytes themselves.
            var str = Encoding.UTF8.GetString(buf, 0, firstNLOcc);
            ms.Position = contains;

            // Shift the unread bytes down to offset 0 and shrink the length, so the next call
            // again starts scanning at 0. For example, "ab\r\ncd" leaves "cd" with a length of 2.
            Array.Copy(ms.GetBuffer(), ms.Position, ms.GetBuffer(), 0, ms.Length - ms.Position);
            ms.SetLength(ms.Length - ms.Position);


            return str;
        }

        /// <summary>
        /// Spaces inStr as it's written, but takes some configurable exceptions into account (ie. zoom9 => zoom 9, and CableTVMS => Cable TV MS)
        /// Also takes into account that if a capital letter is preceded by a digit, an underscore, or a dash, it should be treated as
        /// the start of a new word. (it does not do this if the previous character was a capital, however)
        /// </summary>
        /// <param name="inStr"></param>
        /// <returns></returns>
        public static string SpaceOnCaps(string inStr)
        {
            // A capital starts a new word after a lowercase letter or digit, or when it is
            // followed by a lowercase letter or digit. A run of capitals stays together except for
            // its last one if a lowercase letter follows.
            var retVal = Regex.Replace(inStr, @"(?<=[a-z0-9])(?<x>[A-Z])|(?<=.)(?<x>[A-Z])(?=[a-z0-9])", " ${x}");
            // Letter-to-digit and digit-to-letter transitions also split words, so "zoom9" becomes
            // "zoom 9".
            retVal = Regex.Replace(retVal, @"(?<=[a-z])(?<x>[0-9])", " ${x}");
            retVal = Regex.Replace(retVal, @"(?<=[0-9])(?<x>[a-z])", " ${x}");

            return retVal;

        }

        public static string SpaceOnCapsAndCapAcros(string inStr)
        {
            var arr = SpaceOnCaps(inStr).Split(' ');

            //Some manually coded acronoyms
            foreach (var acro in new[] {"EPON", "ONU", "OLT", "IGMP", "LLID", "MAC", "OUI", "IP", "ID", "PHY", "OAM", "U8", "U16", "U32", "U64", "S16"})
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    // Words matching a listed acronym in any case are forced to upper case. Every
                    // other word only has its first letter capitalised, and the rest is left as it
                    // is.
                    if (arr[i].ToUpper() == acro)
                        arr[i] = acro;
                    if (arr[i].Length > 0)
                        arr[i] = char.ToUpper(arr[i][0]) + arr[i].Substring(1);
                }
            }

            return string.Join(" ", arr);
        }

        /// <summary>
        /// returns the numeric byte equivelent of a string ie. "FF" => 0xFF, "0" => 0x0, "A" => 0xA
        /// </summary>
        public static byte[] StringToByteArray(this string txt)
        {
            ArrayList rawData = new ArrayList();
            txt = txt.ToUpper();
            // Characters that are not hex digits are skipped, so "AB:CD" gives the same bytes as
            // "ABCD".
            for (int i = 0; i < txt.Length; ++i)
            {
                switch (txt[i])
                {
                    case '0': rawData.Add((byte)0); break;
                    case '1': rawData.Add((byte)1); break;
                    case '2': rawData.Add((byte)2); break;
                    case '3': rawData.Add((byte)3); break;
                    case '4': rawData.Add((byte)4); break;
                    case '5': rawData.Add((byte)5); break;
                    case '6': rawData.Add((byte)6); break;
                    case '7': rawData.Add((byte)7); break;
                    case '8': rawData.Add((byte)8); break;
                    case '9': rawData.Add((byte)9); break;
                    case 'A': rawData.Add((byte)10); break;
                    case 'B': rawData.Add((byte)11); break;
                    case 'C': rawData.Add((byte)12); break;
                    case 'D': rawData.Add((byte)13); break;
                    case 'E': rawData.Add((byte)14); break;
                    case 'F': rawData.Add((byte)15); break;
                }
            }
            ArrayList _scaledData = new ArrayList();
            // If there's an odd number of hex digits in the string,
            // pad the trailing digit with a zero low nibble
            if (rawData.Count % 2 == 1)
                rawData.Add((byte)0);

            for (int i = 0; i < rawData.Count; i += 2)
            {
                byte b1 = ((byte)(rawData[i]));      // First digit
                byte b2 = (byte)(rawData[i + 1]);  // Second digit
                _scaledData.Add((byte)((b1 << 4) | b2));
            }

            return (byte[])_scaledData.ToArray(typeof(byte));

        }

        /// <summary>
        /// outputs a string that could read off a router CLI as a sequence of bytes referring to an arbitrary number of ulongs
        /// </summary>
        /// <param name="ulngs"></param>
        /// <returns></returns>
        public static string WriteBytes(ulong[] ulngs)
        {
            string toRet = "";
            foreach (ulong ulng in ulngs)
                for (int i = 0; i < 8; i++)
                    toRet += WriteBytes(new[] { (byte)(ulng >> ((7 - i) << 3)) });
            return toRet;
        }

        /// <summary>
        /// Given a string containing a long message, wordwraps it so
        /// that the string, when printed, 
        /// </summary>
        /// <param name="source">The source string being modified.</param>
        /// <param name="cols">Number of columns the string should be wrapped to.</param>
        public static string WordWrap(string source, int cols)
        {
            // All line-break forms are normalised to LF. They are then treated like spaces, so
            // existing line breaks are not kept in the output.
            source = source.Replace("\r\n", "\n").Replace("\n\r", "\n").Replace("\r", "\n");
            StringBuilder sb = new StringBuilder();
            int column = 0;

            // Parsing through the whole string...
            foreach (string word in source.Split(new char[2] { ' ', '\n' }))
            {
                // Each word costs its length plus one space. A word longer than cols still goes on
                // a line of its own, and every word, including the last, is followed by a space.
                if (column + word.Length + 1 > cols)
                {
                    // If the current word's length plus a space is longer than
                    // what we have left in the column, it won't fit, so wrap.
                    sb.Append(Environment.NewLine);
                    sb.Append(word + " ");

                    // Set the total characters accounted for to zero, plus one
                    // for the space we just added
                    column = word.Length + 1;
                }
                else
                {
                    // Append the word and a space, then add to the total
                    // characters accounted for
                    sb.Append(word + " ");
                    column += word.Length + 1;
                }
            }

            // Return the final string
            return sb.ToString();
        }

        /// <summary>
        /// Returns the hex representation of all of the bytes in "bytes", bytesPerLine can be used to indicate how
        /// many bytes to print on each line in the string returned
        /// This function basically is used to print out MAC addresses, or packets to put into their respective filters
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="bytesPerLine"></param>
        /// <returns></returns>
        public static string WriteBytes(byte[] bytes, int? bytesPerLine = null)
        {
            return WriteValueTypeArray(bytes, bytesPerLine);
        }
        public static string WriteValueTypeArray(Array a, int? elementsPerLine = null)
        {
            if (a == null)
                return "";

            StringBuilder sb = new StringBuilder();
            Type arrType = a.GetType();
            Type eltType = arrType.GetElementType();
            if (eltType.IsValueType)
            {
                MethodInfo toStr = eltType.GetMethod("ToString", new Type[] { typeof(string) });
                if (toStr == null)
                    throw new Exception("Couldn't find .ToString(string s) in " + eltType);

                if (eltType.IsEnum)
                {
                    // Enum elements are printed by name, not as hex; the computed width is only
                    // written once as a "Width Xn" prefix.
                    string format = "X" + (Marshal.SizeOf(Enum.GetUnderlyingType(eltType)) * 2).ToString();
                    sb.Append("Width " + format);
                    for (int i = 0; i < a.Length; i++)
                    {
                        var val = a.GetValue(i);
                        sb.Append(val.ToString() + " ");

                        // A line break is added after every elementsPerLine elements; with null,
                        // everything stays on one line.
                        if (elementsPerLine != null && (i + 1) % elementsPerLine == 0)
                            sb.AppendLine();
                    }
                }
                else
                {
                    // Element width comes from the marshalled size: byte gives X2 and uint gives
                    // X8. Every element is followed by a space.
                    string format = "X" + (Marshal.SizeOf(eltType) * 2).ToString();
                    for (int i = 0; i < a.Length; i++)
                    {
                        var val = a.GetValue(i);
                        sb.Append(toStr.Invoke(val, new[] { format }) + " ");

                        if (elementsPerLine != null && (i + 1) % elementsPerLine == 0)
                            sb.AppendLine();
                    }
                }


                return sb.ToString();
            }
            else
                throw new Exception("I can only print value types");
        }

        #endregion

        /// <summary>
        /// Gets the relative path of a file in pDir
        /// </summary>
        /// <param name="pFileName">file name</param>
        /// <param name="pDir">directory name</param>
        public static string GetRelativePath(string pFileName, string pDir)
        {
            var p = new DirectoryInfo(pDir);
            var f = new FileInfo(pFileName);

            //if not the same drive, then return the file's full path
            if (f.Directory.Root.Name != p.Root.Name)
                return f.FullName;

            var sb = new StringBuilder();
            //go up a directory
            while (!f.FullName.ToLower().StartsWith(p.FullName.TrimEnd(Path.DirectorySeparatorChar).ToLower() + Path.DirectorySeparatorChar))
            {
                sb.Append("..").Append(Path.DirectorySeparatorChar);
                p = p.Parent;
            }
            //now removing the parent folders's name from the file's full name
            var relativePath = f.FullName.Substring(p.FullName.Length);
            if (relativePath[0] == Path.DirectorySeparatorChar)
                relativePath = relativePath.Substring(1);
            //adding the reset to the return string
            sb.Append(relativePath);
            return sb.ToString();
        }

        /// <summary>
        /// similar to UInt32Num's MaxValueForBits except returning ulong;  it has no range checking so just don't give it too many bits in pBits.
        /// </summary>
        public static ulong MaxValueForBits(int pBits)
        {
            // Sets the low pBits bits: 4 gives 15 and 64 gives ulong.MaxValue. Past 64 the top bit
            // shifts out and the result stays all ones.
            ulong retVal = 0;
            for (int i = 0; i < pBits; ++i)
            {
                retVal <<= 1;
                retVal += 1;
            }
            return retVal;
        }

        /// <summary>
        /// Gets a ulong from a string.
        /// pHex specifies whether or not to parse the string as hex or not. If the string fails to validate, it throws a FormatException
        /// </summary>
        public static ulong Parse(string pString, bool pHex)
        {
            //in the event of an empty string, just return 0
            pString = pString.Trim();
            // Blank or whitespace-only input gives 0 instead of a FormatException.
            if (pString == "") return 0;

            if (pHex)
                return ulong.Parse(pString, System.Globalization.NumberStyles.HexNumber);
            else
                return ulong.Parse(pString);
        }
        /// <summary>
        /// Gets a ulong from a string.
        /// bHex specifies whether or not to parse the string as hex or not.
        /// If the string is out of the range specified by pMin and pMax, it must also throw a FormatException.
        /// If the string fails to validate, it throws a FormatException.
        /// </summary>
        public static ulong Parse(string pString, bool pHex, ulong pMin, ulong pMax)
        {
            ulong n = Parse(pString, pHex);
            // Both bounds are inclusive.
            if (n < pMin || n > pMax)
                throw new FormatException("Number is outside bounds.");
            return n;
        }

        #region Wildcard functions...

        /// <summary>
        /// WildCard returns true if the string specified matches the wild, otherwise the function returns false.
        /// Case sensitive.
        /// </summary>
        public static bool WildcardCompare(string pWild, string pString)
        {
            if (pWild.Length == 0)
                return (pString.Length == 0);
            else if (pString.Length == 0)
                return (pWild.Length == 1 && pWild[0] == '*');

            switch (pWild[0])
            {
                case '?':
                    // '?' consumes exactly one character, so it never matches empty text.
                    return WildcardCompare(pWild.Substring(1), pString.Substring(1));
                case '*':
                    if (pWild.Length == 1) return true;
                    // '*' only tries positions where the next wildcard character appears
                    // literally. A '*' directly followed by '?' or another '*' finds no such
                    // position in the text.
                    for (int i = pString.IndexOf(pWild[1]); i >= 0; i = pString.IndexOf(pWild[1], i + 1))
                    {
                        if (WildcardCompare(pWild.Substring(1), pString.Substring(i)))
                            return true;
                    }
                    return false;
            }

            if (pWild[0] != pString[0]) return false;
            return WildcardCompare(pWild.Substring(1), pString.Substring(1));
        }
        /// <summary>
        /// WildCard returns true if the string specified matches the wild, otherwise the function returns false.
        /// pCaseSensitive specifies whether non-wild chars are compared case sensitively.
        /// </summary>
        public static bool WildcardCompare(string pWild, string pString, bool pCaseSensitive)
        {
            // Both strings are lowered, so a case-insensitive match compares the lowered forms.
            if (!pCaseSensitive)
            {
                pWild = pWild.ToLower();
                pString = pString.ToLower();
            }

            return WildcardCompare(pWild, pString);
        }

        #endregion

        #region Binary Search implementation

        /// <summary>
        /// Performs a binary search on a sorted list of elements T in "list", converting each element with the passed in convert function
        /// meaning that given an item T from the list, you should supply a function to convert it to a new kind of object that you will be
        /// using to actually do the comparing (for example, you could have a list of user objects, and want to do a binary search on their
        /// phone number, in which case the phone number would be used for the comparisons in the binary search, and you would pass a function
        /// to this that converts any given user object into its phone number)
        /// List must a sorted list to work (ie .[i + 1] > .[i] for all i in [0, list.Count))
        /// 
        /// If the record doesn't exist, we return the complement of the index that we searched up to, otherwise
        /// we return the index where the item is located
        /// </summary>
        public static int BinarySearch<T, U>(IList<T> list, U value, Converter<T, U> convert, Comparison<U> compare)
        {
            int low = 0;
            int up = list.Count - 1;

            while (low <= up)
            {
                // Written as low + (up - low) / 2 so the midpoint cannot overflow int on large
                // lists.
                int mid = low + ((up - low) / 2);
                // A negative comparison means the list element is smaller than the value, so the
                // search moves right.
                int comparison = compare(convert(list[mid]), value);
                if (comparison == 0)
                    return mid;

                if (comparison < 0)
                    low = mid + 1;
                else
                    up = mid - 1;
            }

            // On a miss, the complement of the insertion point is returned. For example, searching
            // 4 in [1, 3, 5] ends with low = 2 and returns -3; ~(-3) gives 2 back.
            return ~low;
        }
        public static int BinarySearch<T, U>(IList<T> list, U value, Converter<T, U> convert)
            where U : IComparable
        {
            return BinarySearch(list, value, convert, (n, m) => n.CompareTo(m));
        }

        public static int BinarySearch<T>(IList<T> list, T value, Comparison<T> compare)
        {
            return BinarySearch(list, value, t => t, compare);
        }
        public static int BinarySearch<T>(IList<T> list, T value)
            where T : IComparable
        {
            return BinarySearch(list, value, (n, m) => n.CompareTo(m));
        }

        #endregion

        #region Sorting Methods

        /// <summary>
        /// Performs an in-place quicksort on the items in "list", using the passed in function "compare" to compare values
        /// </summary>
        /// <param name="list"></param>
        public static void QuickSort<T>(IList<T> list, Comparison<T> compare)
        {
            QuickSortRecurse(list, 0, list.Count - 1, compare);
        }
        /// <summary>
        /// Performs an in-place quicksort on the items in "list", using the default object comparison function to compare values
        /// </summary>
        /// <param name="list"></param>
        public static void QuickSort<T>(IList<T> list)
            where T : IComparable
        {
            QuickSort(list, (n, m) => n.CompareTo(m));
        }

        /// <summary>
        /// Performs an in-place insertion sort on the items in the passed in list, using the passed in function "comparison to compare the values"
        /// </summary>
        /// <param name="list"></param>
        public static void InsertionSort<T>(IList<T> list, Comparison<T> comparison)
        {
            if (list == null)
                throw new ArgumentNullException("list");
            if (comparison == null)
                throw new ArgumentNullException("comparison");

            // Run through the list one index at a time...
            for (int currentIndex = 1; currentIndex < list.Count; currentIndex++)
            {
                // Store the data at that index, as we may
                // write over it.
                T currentData = list[currentIndex];
                int cmpIndex;

                // The strict > 0 test stops at equal elements, so equal items keep their original
                // order.
                for (cmpIndex = currentIndex - 1;     // Compare to those on the left of "key"
                        cmpIndex >= 0                      // Check all elements
                        && comparison(list[cmpIndex], currentData) > 0; // Check that the element[cmpIndex] > list[currentIndex]
                        cmpIndex--)
                    list[cmpIndex + 1] = list[cmpIndex];   // Move the elements to the right, write over cmpIndex + 1 = currentIndex;

                // insert the value into its proper place.
                list[cmpIndex + 1] = currentData;
            }
        }
        /// <summary>
        /// Performs an in-place insertion sort on the items in the passed in list, using the default comparison method for T
        /// </summary>
        /// <param name="list"></param>
        public static void InsertionSort<T>(IList<T> list) where T : IComparable, IComparable<T>
        {
            InsertionSort(list, (t1, t2) => t1.CompareTo(t2));
        }

        #endregion

        #region file type association methods

        /// <summary>
        /// Registers the application's product name under the current user's registry with an open command
        /// for the executable, and associates each of the given extensions with it.
        /// Failures caused by registry permissions are ignored.
        /// </summary>
        /// <param name="exts"></param>
        public static void AssociateFileTypes(string appName, params string[] exts)
        {
            // Try creating keys under the Root node
            try
            {

                #region Set Default Associations

                // Set default value of Root
                string progIdName = Application.ProductName;
                string description = appName;

                // Keys are created under the current user's Software\Classes, named by the product
                // name and by each extension, so no administrator rights are needed.
                RegistryKey rkApp = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + progIdName);
                rkApp.SetValue("", description);

                rkApp = rkApp.CreateSubKey("shell");
                rkApp = rkApp.CreateSubKey("open");
                rkApp = rkApp.CreateSubKey("command");
                // "%1" is quoted so paths containing spaces reach the executable as one argument.
                rkApp.SetValue("", Application.ExecutablePath + " \"%1\"");
                #endregion
                // Associate file types with Root:
                foreach (string ext in exts)
                {
                    progIdName = ext;
                    description = Application.ProductName;
                    rkApp = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + progIdName);
                    // Each extension key's default value points at the product name key created
                    // above.
                    rkApp.SetValue("", description);
                }
            }
            catch (Exception ex)
            {

                // Only permission and I/O failures are swallowed; any other exception reaches the
                // caller.
                if (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException)
                {
                    // The association failed due to registry permissions; ignore it
                }
                else
                    throw;

            }

        }


        #endregion


        public static T ByteToValueType<T>(IEnumerable<byte> toManip, Endianness endian)
        {
            var mySize = Marshal.SizeOf(typeof(T));
            // Fewer bytes than the size of T are allowed; the missing high bytes are zero.
            if (toManip.Count() > mySize)
                throw new ArgumentOutOfRangeException("Cant convert " + toManip.Count() + " bytes into a " + typeof(T).FullName);

            ulong toRet = 0;
            // Little-endian input is reversed so the first byte ends up least significant. For
            // example, {0x01, 0x02} as Little gives 0x0201 and as Big gives 0x0102.
            if (endian == Endianness.Little) toManip = toManip.Reverse();

            toManip.ForEach(a =>
            {
                toRet <<= 8;
                toRet |= a;
            });

            // A signed target takes the top bit of its own size as the sign, so FF-FF-FF-FE read
            // as an int gives -2.
            object value = toRet;
            if (typeof(T) == typeof(sbyte) || typeof(T) == typeof(short) || typeof(T) == typeof(int) || typeof(T) == typeof(long))
                value = (long)(toRet << (64 - mySize * 8)) >> (64 - mySize * 8);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// Yields one enum value per set bit, from the lowest bit up. A value of 0 yields nothing,
        /// and set bits with no named member still come back as numeric enum values.
        /// </summary>
        static IEnumerable<object> GetConstituentValues(object val, Type enumType)
        {
            var assignedBits = new List<ulong>();
            // Convert.ToUInt64 throws OverflowException on an enum holding a negative value.
            var valAsLong = Convert.ToUInt64(val);
            //first determine which of the bits are assigned
            for (int i = 0; i < 64; i++)
            {
                //this is (1L << *)'ing i times for i = 0->63, not sure
                //if it would be better to explicitly write these out
                var assignedBit = (1UL << i);

                //if the bit is assigned, store it
                if ((valAsLong & assignedBit) != 0)
                    assignedBits.Add(assignedBit);
            }

            //then get those out of the enum (basically casting them from long to E)
            return assignedBits.Select(u => Enum.ToObject(enumType, u));
        }



        #region QuickSort Internal Functions

        /// <summary>
        /// Calls Partition and determines which partitions to recurse on
        /// </summary>
        private static void QuickSortRecurse<T>(IList<T> list, int start, int end, Comparison<T> compare)
        {
            // Ranges of zero or one element are already sorted, which also covers an empty list
            // (end = -1).
            if (start < end)
            {
                // Partition the list into to partitions on pivot
                int pivot = QuickSortPartition(list, start, end, compare);

                // Recurse the lower part
                QuickSortRecurse(list, start, pivot, compare);

                // Recurse the upper part
                QuickSortRecurse(list, pivot + 1, end, compare);
            }
        }

        /// <summary>
        /// Partitions a section of a list by using a pivot and swapping elements as necessary
        /// </summary>
        /// <returns>Returns the index of the last element of the lower partition</returns>
        private static int QuickSortPartition<T>(IList<T> list, int start, int end, Comparison<T> compare)
        {
            // Use the first element as the pivot
            T pivot = list[start];

            // Pivot determines the swap location relative to the pivot
            int lPivot = start - 1;         // The 'pivot' from the left to right
            int rPivot = end + 1;           // The 'pivot' from the right to left

            for (; ; )
            {
                // Decrement rightPivot at least once until an
                // element less than the pivot is found
                do
                {
                    rPivot--;
                } while (compare(list[rPivot], pivot) > 0);

                // Increment leftPivot at least once until an
                // element greater than the pivot is found
                do
                {
                    lPivot++;
                } while (compare(list[lPivot], pivot) < 0);


                // Once the scans cross, everything at or below rPivot compares <= pivot and
                // everything after it compares >= pivot.
                if (lPivot < rPivot)
                    Swap(list, lPivot, rPivot);
                else
                    // Return the last index of the lower partition
                    return rPivot;
            }
        }

        /// <summary>
        /// Swaps two elements in a list at the given indicies
        /// </summary>
        private static void Swap<T>(IList<T> list, int idx1, int idx2)
        {
            T tmpVal = list[idx1];
            list[idx1] = list[idx2];
            list[idx2] = tmpVal;
        }
        #endregion



        /// <summary>
        /// Given a string str, parses it to return a substring starting at the first occurance
        /// of startStr until (and not including) the first occurance after that that is
        /// equal to stopStr.
        /// If stopStr is null, just returns the rest of str
        /// If stopStr is not null, but is not found, just returns the rest of str
        /// If str is null, returns the string "-1"; if startStr is not found, returns an empty string
        /// </summary>
        public static string ParseBetween(string str, string startStr, string stopStr)
        {
            // A null input gives the string "-1", while a missing start marker gives "".
            if (str == null) return "-1";

            int start = str.IndexOf(startStr);
            string retVal = "";
            if (start > -1)
            {
                retVal = str.Substring(start + startStr.Length);
                if (stopStr != null)
                {
                    int stop = retVal.IndexOf(stopStr);
                    if (stop > -1) retVal = retVal.Substring(0, stop);
                }
            }

            // The result is always trimmed of surrounding whitespace.
            return retVal.Trim();
        }

        public static T RandomEnumValue<T>(Random rand)
        {
            // Ordering by random keys shuffles the values; an enum with no members gives
            // default(T).
            return Enum.GetValues(typeof(T)).Cast<T>().OrderBy
            (
                x => rand.Next()
            )
            .FirstOrDefault();
        }

        public static bool RandomBooleanValue(Random rand)
        {
            // 0 to 99 holds 50 even numbers, so true and false are equally likely.
            return rand.Next(100) % 2 == 0;
        }

        public static byte[] StringToBytesArray(string hex)
        {
            var hexBinaryValue = System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary.Parse(hex);
            return hexBinaryValue.Value;
        }

        public static string BytesArrayToString(byte[] byteArray)
        {
            var hexBinaryValue = new System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary(byteArray);
            // SoapHexBinary gives upper-case hex; it is lowered here, so 0xAB becomes "ab".
            return hexBinaryValue.ToString().ToLower();
        }

        /// <summary>
        /// Tries to run an action up to maxTries times.
        /// shouldRetryAction is called on each failure to decide whether to try again or to rethrow the exception.
        /// If every try fails, an AggregateException holding the failures is thrown.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="shouldRetryAction"></param>
        /// <param name="maxTries"></param>
        public static void RetryAction(Action action, Func<Exception, bool> shouldRetryAction, ushort maxTries = 5)
        {
            ushort tries = 0;
            List<Exception> innerExceptions = new List<Exception>();

            // A maxTries of 0 is treated as one try.
            if (maxTries < 1) maxTries = 1;
            while (tries++ < maxTries)
            {
                try
                {
                    action();
                    return;
                }
                catch (Exception ex)
                {
                    // With a single try, or when shouldRetryAction says no, the original exception
                    // is rethrown as is. Only retried failures are collected.
                    if (maxTries > 1 && shouldRetryAction(ex))
                        innerExceptions.Add(ex);
                    else throw;
                }
            }

            // Reached only when every try failed with a retryable exception. The
            // AggregateException then holds all of them, in order.
            throw new AggregateException(innerExceptions);
        }


        public static void RetryAction(Action action, ushort maxTries = 5, params Type[] retryableExceptionTypes)
        {
            RetryAction(action, (ex) =>
            {
                if (retryableExceptionTypes.Any())
                {
                    var exType = ex.GetType();
                    // The match is on the exact runtime type, so a subclass of a listed exception
                    // type is not retried.
                    return retryableExceptionTypes.Contains(exType);
                }

                // With no types given, every exception is retried.
                return true;
            }, maxTries);

        }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// returns the enum description, if it has one, and if it doesn't just returns the value.ToString()
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            Type type = value.GetType();
            System.Reflection.FieldInfo fi = type.GetField(value.ToString());

            var attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

            // Only the first DescriptionAttribute is used; without one, the member name is
            // returned.
            return attributes.Length == 0 ? value.ToString() : attributes[0].Description;
        }
    }
}
