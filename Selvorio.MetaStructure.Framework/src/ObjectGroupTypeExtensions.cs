/*
 * Answers questions about each ObjectGroupType: its abbreviation and title, whether it is a
 * singleton or a property container, whether a model may name it, which subtypes it allows, and
 * the action name used for a subtype. Each answer is a switch on the type. GetAbbreviation throws
 * for unlisted types, while the other methods fall back to false, true, an empty array or the
 * subtype's identifier.
 */
using System;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	public static class ObjectGroupTypeExtensions
	{
		public static string GetAbbreviation(this ObjectGroupType type)
		{
			switch (type)
			{
				case ObjectGroupType.Key: return "key";
				case ObjectGroupType.Configuration: return "cfg";
				case ObjectGroupType.Statistics: return "stat";
				case ObjectGroupType.StatisticsConfig: return "stat_cfg";
				case ObjectGroupType.Operation: return "oper";
				case ObjectGroupType.Proxy: return "proxy";
				case ObjectGroupType.ProxyRx: return "proxy_rx";
				case ObjectGroupType.Indication: return "auto";
				case ObjectGroupType.IndicationConfig: return "auto_cfg";
				// Unlike ObjectGroupSubtype.GetAbbreviation, which returns an "unknown" label, an
				// unlisted value here throws.
				default:
					throw new SelvorioNotSupportedException("Invalid group type");
			}
		}

		public static string GetTitle(this ObjectGroupType type)
		{
			// The title is just the enum member name, for example "StatisticsConfig".
			return type.ToString();
		}

		public static bool IsSingleton(this ObjectGroupType type)
		{
			switch (type)
			{
				case ObjectGroupType.Key:
				case ObjectGroupType.Configuration:
				case ObjectGroupType.Statistics:
				case ObjectGroupType.StatisticsConfig:
				case ObjectGroupType.IndicationConfig:
					return true;
				// Operation, Proxy, ProxyRx, Indication and any unlisted value count as
				// non-singletons.
				default:
					return false;
			}
		}

		public static bool IsPropertyContainer(this ObjectGroupType type)
		{
			switch (type)
			{
				case ObjectGroupType.Configuration:
				case ObjectGroupType.Statistics:
				case ObjectGroupType.IndicationConfig:
					return true;
				default:
					return false;
			}
		}

		public static bool CanBeSpecifiedInModel(this ObjectGroupType type)
		{
			switch (type)
			{
				case ObjectGroupType.StatisticsConfig:
				case ObjectGroupType.IndicationConfig:
					// these types are OLT firmware only, and are processed into their non-config versions in the ONT database
					return false;
				// Every type other than the two config types may be specified, including unlisted
				// values.
				default:
					return true;
			}
		}

		public static ObjectGroupSubtype[] GetValidSubtypes(this ObjectGroupType type)
		{
			switch (type)
			{
				case ObjectGroupType.Configuration:
					// Configuration is the only type offering Clear and the combined Get |
					// Multiple.
					return new ObjectGroupSubtype[]
					{
						ObjectGroupSubtype.Get,
						ObjectGroupSubtype.Set,
						ObjectGroupSubtype.Clear,
						ObjectGroupSubtype.Get | ObjectGroupSubtype.Multiple,
					};
				case ObjectGroupType.StatisticsConfig:
				case ObjectGroupType.IndicationConfig:
					return new ObjectGroupSubtype[]
					{
						ObjectGroupSubtype.Get,
						ObjectGroupSubtype.Set,
					};
				case ObjectGroupType.Statistics:
					return new ObjectGroupSubtype[]
					{
						ObjectGroupSubtype.Get,
					};
				case ObjectGroupType.Operation:
				case ObjectGroupType.Proxy:
					return new ObjectGroupSubtype[]
					{
						ObjectGroupSubtype.Set,
					};
				// Key, ProxyRx, Indication and any unlisted type get an empty array, meaning no
				// subtypes. Each call builds a new array.
				default:
					return new ObjectGroupSubtype[0];
			}
		}

		public static string GetActionName(this ObjectGroupType type, ObjectGroupSubtype subtype)
		{
			switch (type)
			{
				case ObjectGroupType.Operation: return "submit";
				case ObjectGroupType.Proxy: return "send";
				// Other types use the subtype's identifier in lower case, for example Get |
				// Multiple gives "get_multi".
				default:
					return subtype.GetAbbreviationId().ToLower();
			}
		}
	}
}
