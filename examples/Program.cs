using System;
using System.Linq;
using System.Reflection;

namespace Examples
{
    /// <summary>Runs the example of one part: the class named "&lt;part&gt;Example" (e.g. "utilities" runs UtilitiesExample).</summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // The key is the type name without "Example", lower-cased. Two such names that differ
            // only in case make ToDictionary throw.
            var names = Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.Name.EndsWith("Example") && t.GetMethod("Run") != null)
                .ToDictionary(t => t.Name.Substring(0, t.Name.Length - "Example".Length).ToLowerInvariant());
            Type example;
            if (args.Length == 0 || !names.TryGetValue(args[0].ToLowerInvariant(), out example))
            {
                Console.WriteLine("usage: Examples.exe <" + string.Join("|", names.Keys.OrderBy(n => n)) + ">");
                return 1;
            }
            // Run is static, so the target is null. The part name is dropped from the arguments it
            // gets.
            example.GetMethod("Run").Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }
    }
}
