/*
 * Gives ObjectGroupSubtype values short text labels, plus identifier-safe forms of those labels.
 */
using Utilities;
using System.Linq;

namespace Selvorio.MetaStructure.Framework
{
	public static class ObjectGroupSubtypeExtensions
	{
		public static string GetAbbreviation(this ObjectGroupSubtype type)
		{
			switch (type)
			{
				case ObjectGroupSubtype.Get:
					return "get";
				case ObjectGroupSubtype.Get | ObjectGroupSubtype.Multiple:
					return "get,multi";
				case ObjectGroupSubtype.Set:
					return "set";
				case ObjectGroupSubtype.Clear:
					return "clear";
				case ObjectGroupSubtype.Get | ObjectGroupSubtype.Clear:
					return "get,clear";
				// Combinations without their own case are not rejected; they are labelled with the
				// enum's own text inside "unknown (...)".
				default:
					return string.Format("unknown ({0})", type);
			}
		}

		public static string GetAbbreviationId(this ObjectGroupSubtype type)
		{
			// Every non-letter becomes '_', so "get,clear" yields "get_clear".
			return new string(type.GetAbbreviation().Select(c => char.IsLetter(c) ? c : '_').ToArray());
		}
	}
}
