/*
 * Holds one named constant of an alias type: short and long names, a description, the typed value
 * and its options. The constructor sets all five, and the private setters keep them from being
 * changed from outside.
 */
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Describes a constant value.
	/// </summary>
	public class AliasConstantDescriptor<TBase> : IAliasConstantDescriptor
		where TBase : struct
	{
		public string ShortName { get; private set; }
		public string LongName { get; private set; }
		public string Description { get; private set; }
			
		public TBase Value { get; private set; }
		public EnumEntryOptions Options { get; private set; }

		/// <summary>
		/// Returns Value boxed as object, so code that holds only the non-generic interface can
		/// read constants of any base type.
		/// </summary>
		object IAliasConstantDescriptor.Value { get { return Value; } }

		public AliasConstantDescriptor(string shortName, string longName, string description, TBase value, EnumEntryOptions options)
		{
			this.ShortName = shortName;
			this.LongName = longName;
			this.Description = description;
			this.Value = value;
			this.Options = options;
		}
	}
}
