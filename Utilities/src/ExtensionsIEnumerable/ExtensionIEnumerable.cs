using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Collections;

namespace Utilities.ExtensionsIEnumerable
{
	public static class ExtensionsIEnumerable
	{
		// using the distinct extension method and the ExpressionEqualityComparer, you can pass in lambda expression to be used as the equals delegate for 
		// the comparer. For instance:
		// var results = results.Distinct((r1, r2) => { return r1.x == r2.x); }); will distinct by the field x
		// DO NOT call this many times on a large list of items as it computes the entire list into memory and will be quite slow.  It is useful in a joining of 
		// large lists to clear out duplicates on some field and pick one of the duplicates to return.
		public static IEnumerable<T> Distinct<T>(this IEnumerable<T> items, Expression<Func<T, T, bool>> equalityComparer)
		{
			// Builds and compiles a new comparer on every call.
			var expressionComparer = new ExpressionEqualityComparer<T>(equalityComparer);
			return items.Distinct(expressionComparer);
		}
	}

	public class ExpressionEqualityComparer<T> : EqualityComparer<T>
	{
		Func<T, T, bool> equals;

		public ExpressionEqualityComparer(Expression<Func<T, T, bool>> equals)
		{
			// Compiled once per comparer, not once per comparison.
			this.equals = equals.Compile();
		}

		public override bool Equals(T x, T y)
		{
			return equals(x, y);
		}

		public override int GetHashCode(T obj)
		{
			return 0;
		}
	}
}
