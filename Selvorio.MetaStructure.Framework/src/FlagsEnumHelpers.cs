/*
 * Converts flag values to and from text. Each set constituent is rendered by a function the caller
 * supplies, and the parts are joined with '+'. A value with no constituents is written as '-'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public static class FlagsEnumHelpers
	{
		private const string FlagsEnumEmptyString = "-";
		private const char FlagsEnumSeparator = '+';

		public static string FlagsEnumToString<T>(T val, Func<T, string> singlePartToString)
		{
			var constituents = util.GetConstituentValues(val).ToArray();

			if (constituents.Length == 0)
			{
				return FlagsEnumEmptyString;
			}

			return string.Join(FlagsEnumSeparator.ToString(), constituents.Select(singlePartToString));
		}

		public static T FlagsEnumFromString<T>(string str, Func<string, T> singlePartFromString)
		{
			if (str == FlagsEnumEmptyString)
			{
				// '-' parses back to default(T), the value with no bits set, which is what
				// FlagsEnumToString writes for an empty set.
				return default(T);
			}
			else
			{
				// split on a plus and re-aggregate with commas
				List<string> entries = new List<string>();
				foreach (var split in str.Split(FlagsEnumSeparator))
				{
					var val = singlePartFromString(split);
					entries.Add(val.ToString());
				}

				// Enum.Parse ORs together comma-separated names. For example, "A+B" becomes "A,B"
				// here and then A | B. T must be an enum type.
				return (T)Enum.Parse(typeof(T), string.Join(",", entries));
			}
		}
	}
}
