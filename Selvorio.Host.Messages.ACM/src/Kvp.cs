/*
 * Holds one process-wide string dictionary, created once by the static constructor and shared by
 * every caller through Pairs.
 */
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
    public class Kvp
    {
        static Kvp()
        {
            pairs = new Dictionary<string, string>();
        }
        private static Dictionary<string, string> pairs;

        /// <summary>
        /// Gets the pairs.
        /// </summary>
        public static Dictionary<string, string> Pairs
        {
            // Returns the shared instance itself, so callers that change it change it for
            // everyone.
            get { return pairs; }
        }
    }
}
