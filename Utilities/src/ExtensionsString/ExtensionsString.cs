using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Utilities.ExtensionsString
{
	public static class ExtensionsString
	{
		/// <summary>
		/// Braces in formattedLine must be doubled, as {{ and }}, or string.Format throws.
		/// </summary>
		public static void AppendLine(this StringBuilder sb, string formattedLine, params object[] args)
		{
			sb.AppendLine(string.Format(formattedLine, args));
		}

		// returns true if str contains _any_ of the 'other' strings provided to any foo.Contains(x, y, z) thing does same as a string instance
		public static bool Contains(this string str, params string[] strings)
		{
			// With no strings given the result is false. An empty string in the list always
			// matches.
			foreach (var other in strings)
			{
				if (str.Contains(other)) return true;
			}
			return false;
		}

		// like above but uses string comparer explicitly
		public static bool Contains(this string str, string other, StringComparison comparison)
		{
			return str.IndexOf(other, comparison) >= 0;
		}

		// Finds the string before the first character matching c or if no matches returns the entire string
		public static string BeforeFirst(this string str, char value)
		{
			// "key=value".BeforeFirst('=') gives "key".
			int ix = str.IndexOf(value);
			ix = ix != -1 ? ix : str.Length;
			return str.Substring(0, ix);
		}

		// Returns the substring after the first character matching c or the empty string if there is no such character
		public static string AfterFirst(this string str, char value)
		{
			// "key=value".AfterFirst('=') gives "value", and "key=" gives "".
			int ix = str.IndexOf(value);
			ix = ix != -1 ? ix + 1 : str.Length;
			return str.Substring(ix, str.Length - ix);
		}

		// Return the longest common substring and outputs it via the sequence parameter
		// taken from http://rosettacode.org/wiki/Longest_common_substring#C.23 for modification cause wasn't hitting the part of the algo to
		// find the LCS
		public static int LongestCommonSubstring(this string str1, string str2, out string sequence)
		{
			// Set before the early return, so null or empty input yields an empty sequence.
			sequence = string.Empty;
			if (String.IsNullOrEmpty(str1) || String.IsNullOrEmpty(str2))
				return 0;

			// num[i, j] is the length of the common run ending at str1[i] and str2[j]. The table
			// holds Length1 × Length2 ints, so two 10,000-character strings need about 400 MB. For
			// "abcde" and "xbcdy" the result is 3 and "bcd".
			int[,] num = new int[str1.Length, str2.Length];
			int maxlen = 0;
			int lastSubsBegin = 0;
			StringBuilder sequenceBuilder = new StringBuilder();

			for (int i = 0; i < str1.Length; i++)
			{
				for (int j = 0; j < str2.Length; j++)
				{
					if (str1[i] != str2[j])
						num[i, j] = 0;
					
					else
					{
						if ((i == 0) || (j == 0))
							num[i, j] = 1;
						else
							num[i, j] = 1 + num[i - 1, j - 1];

						// The strict > keeps the first longest run found, scanning str1 in the
						// outer loop.
						if (num[i, j] > maxlen)
						{
							maxlen = num[i, j];
							int thisSubsBegin = i - num[i, j] + 1;
							if (lastSubsBegin == thisSubsBegin)
							{//if the current LCS is the same as the last time this block ran
								sequenceBuilder.Append(str1[i]);
							}
							else //this block resets the string builder if a different LCS is found
							{
								lastSubsBegin = thisSubsBegin;
								sequenceBuilder.Remove(0, sequenceBuilder.Length);//clear it
								sequenceBuilder.Append(str1.Substring(lastSubsBegin, (i + 1) - lastSubsBegin));
							}
						}
					}
				}
			}
			sequence = sequenceBuilder.ToString();
			return maxlen;
		}

		// Return the longest common substring
		public static int LongestCommonSubstring(this string str1, string str2)
		{
			// Same table as the overload above, without tracking the text.
			if (String.IsNullOrEmpty(str1) || String.IsNullOrEmpty(str2))
				return 0;

			int[,] num = new int[str1.Length, str2.Length];
			int maxlen = 0;

			for (int i = 0; i < str1.Length; i++)
			{
				for (int j = 0; j < str2.Length; j++)
				{
					if (str1[i] != str2[j])
						num[i, j] = 0;

					else
					{
						if ((i == 0) || (j == 0))
							num[i, j] = 1;
						else
							num[i, j] = 1 + num[i - 1, j - 1];

						if (num[i, j] > maxlen)
						{
							maxlen = num[i, j];
						}
					}
				}
			}
			return maxlen;
		}

		// Returns a string with all matching instances of 'toRemove' removed.
		public static string Strip(this string str, params string[] toRemove)
		{
			// Removals run in order. An empty string in toRemove makes string.Replace throw.
			string stripped = str;
			foreach (var strip in toRemove)
				stripped = stripped.Replace(strip, "");

			return stripped;
		}

		// Returns a list of all index positions at which the given substring occurs
		public static IList<int> GetAllOccurrences(this string haystack, string needle, StringComparison compare = StringComparison.CurrentCulture)
		{
			var indices = new List<int>();
			int start = 0;

			while (start >= 0)
			{
				// The search resumes one past each match, so matches may overlap: "aa" in "aaa"
				// gives 0 and 1. The default comparison is culture-sensitive.
				int index = haystack.IndexOf(needle, start, compare);
				if (index < 0) start = -1;
				else
				{
					indices.Add(index);
					start = index + 1;
				}
			}

			return indices;
		}

		// Returns a new string in which each occurrence of 'needle' is replaced with 'replacementString'.  Returns this if needle doesn't occur.
		public static string Replace(this string haystack, string needle, string replaceWith, StringComparison compare)
		{
			var indices = GetAllOccurrences(haystack, needle, compare);
			var kept = new List<int>();
			foreach (var ix in indices)
				if (kept.Count == 0 || ix >= kept[kept.Count - 1] + needle.Length) kept.Add(ix);
			indices = kept;

			// we do this because the Replace() function by default operates on the current culture and we want finer control
			if (indices.Count == 0) return haystack;

			var sb = new StringBuilder();
			sb.Append(haystack.Substring(0, indices[0]));

			for (int i = 0; i < indices.Count; i++)
			{
				sb.Append(replaceWith);
				// The span from this match to the next, or to the end, includes the needle.
				// "a-b-c" with "-" gives 2, then 2.
				int nextAppendLen = (i == indices.Count - 1) ? haystack.Length - indices[i] : indices[i + 1] - indices[i];

				// this check is needed if needle occurs at the end because otherwise we'd try to append a negative length string
				if (nextAppendLen < needle.Length) continue;

				sb.Append(haystack.Substring(indices[i] + needle.Length, (nextAppendLen - needle.Length)));
			}

			return sb.ToString();
		}

		public static IEnumerable<string> GetLines(this string str)
		{
			// ReadLine splits on \r\n, \n or \r, and a trailing newline adds no empty line:
			// "a\nb\n" gives "a" and "b". An empty string gives no lines.
			var reader = new System.IO.StringReader(str);

			var lines = new List<string>();
			string line;
			do
			{
				line = reader.ReadLine();
				if (line != null) lines.Add(line);
			} while (line != null);

			return lines;
		}

		public static string Indent(this string str, string indent)
		{
			// Lines are rejoined with Environment.NewLine, so line endings are normalised and any
			// trailing newline is dropped.
			return string.Join(Environment.NewLine,
				str.GetLines().Select(l => indent + l).ToArray());
		}

		public static bool ContainsWords(this string searchString, string filterWords)
		{
			// Every space-separated word must occur, in any order and ignoring case, as a
			// substring: "cat" matches "concatenate". An empty or all-space filter matches
			// everything.
			foreach (var word in filterWords.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (!searchString.Contains(word, StringComparison.CurrentCultureIgnoreCase)) return false;
			}
			return true;
		}
	}
}
