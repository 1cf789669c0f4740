/*
 * Small static helpers over .NET regular expressions: collecting the matches or captured groups of
 * a pattern, turning a wildcard pattern into a regex, and testing for a match.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Utilities
{
    public class RegularExpression
    {
        /// <summary>
        /// Return matched strings by regex
        /// </summary>
        public static string[] GetMatchedStrings(string input, string pattern, RegexOptions options = RegexOptions.None)
        {
            var res = new List<string>();
            var reg = new Regex(pattern, options);
            foreach (var match2 in reg.Matches(input))
            {
                System.Text.RegularExpressions.Match match = (System.Text.RegularExpressions.Match)match2;
                // Uses capture group 1 when the pattern has any group, otherwise the whole match:
                // the pattern "a(\d)" on "a1 a2" gives ["1", "2"].
                var i = match.Groups.Count > 1 ? 1 : 0;
                res.Add(match.Groups[i].Value);
            }
            return res.ToArray();
        }

        /// <summary>
        /// If there are multiple capture groups, return just the first captured output grouping
        /// </summary>
        public static string[] GetMatchedSubStrings(string input, string pattern, RegexOptions options = RegexOptions.None)
        {
            var res = new List<string>();
            var reg = new Regex(pattern, options);
            var match = reg.Match(input);
            if (match.Success)
            {
                // Only the first match is used, and its groups are collected from 1 up; no match
                // gives an empty array.
                for (var i = 1; i < match.Groups.Count; i++)
                {
                    res.Add(match.Groups[i].Value);
                }
            }
            return res.ToArray();
        }

        public static string AdaptWindowsPattern(string pattern)
        {
            if (pattern.Contains('*') || pattern.Contains('.'))
            {
                // Existing ".*?" is first folded to "*" so it is not escaped, then dots are
                // escaped and each "*" becomes the lazy ".*?", so "*.log" becomes ".*?\.log". The
                // result is not anchored.
                pattern = pattern.Replace(".*?", "*").Replace(".", @"\.").Replace("*", ".*?");
            }
            return pattern;
        }

        /// <summary>
        /// return if in the specified input, the regular express is matched
        /// </summary>
        public static bool IsMatched(string input, string pattern)
        {
            // A new Regex is built on each call with default options.
            var reg = new Regex(pattern);
            var match = reg.Match(input);
            return match.Success;
        }
    }
}
