using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Describes a custom type that's really just a way of displaying a number in a different way.
	/// </summary>
	/// <typeparam name="TBase">The base field type to use to serialize this into bytes.</typeparam>
	public abstract class AliasDescriptor<TAlias, TBase> : CustomTypeDescriptor<TAlias>, IAliasDescriptor
		where TAlias : NumberWrapper<TBase>, new()
		where TBase : struct, IFormattable, IConvertible, IComparable<TBase>
	{
		/// <summary>
		/// The bounds are stored as given; this class never compares them, so a minimum above the
		/// maximum is not rejected here.
		/// </summary>
		public TAlias MinValue { get; private set; }
		public TAlias MaxValue { get; private set; }

		Type IAliasDescriptor.BaseType { get { return typeof(TBase); } }
		object IAliasDescriptor.MinValue { get { return this.MinValue; } }
		object IAliasDescriptor.MaxValue { get { return this.MaxValue; } }

		public AliasDescriptor(string shortName, string longName, string description, TAlias minValue, TAlias maxValue)
			: base(shortName, longName, description)
		{
			this.MinValue = minValue;
			this.MaxValue = maxValue;
		}

		/// <summary>
		/// Converts an alias to its numeric value.
		/// </summary>
		public abstract TBase ConvertAliasToNumber(TAlias number);

		/// <summary>
		/// Converts an alias to its numeric value.
		/// </summary>
		object IAliasDescriptor.ConvertAliasToNumber(object alias) { return this.ConvertAliasToNumber((TAlias)alias); }

		/// <summary>
		/// Converts a number to its alias value.
		/// </summary>
		public abstract TAlias ConvertNumberToAlias(TBase number);

		/// <summary>
		/// Converts a number to its alias value.
		/// </summary>
		object IAliasDescriptor.ConvertNumberToAlias(object number) { return this.ConvertNumberToAlias((TBase)number); }

		/// <summary>
		/// Gets the alias's constants.
		/// </summary>
		public abstract IEnumerable<AliasConstantDescriptor<TBase>> GetConstants();

		/// <summary>
		/// Gets the alias's constants.
		/// </summary>
		IEnumerable<IAliasConstantDescriptor> IAliasDescriptor.GetConstants()
		{
			// Cast is lazy, so the constants are not enumerated until the caller iterates the
			// result.
			return this.GetConstants().Cast<IAliasConstantDescriptor>();
		}
	}
}
