/*
 * Filters a queryable to the elements whose selected value equals any of the given values. Both
 * WhereIn overloads build a single predicate expression tree, which a LINQ provider can translate
 * rather than run as a delegate.
 */
namespace Utilities.ExtensionsQueryable
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public static class QueryableExtensions
    {
        public static IQueryable<TElement> WhereIn<TElement, TValue>(this IQueryable<TElement> source, Expression<Func<TElement, TValue>> propertySelector, params TValue[] values)
        {
            return source.Where(GetWhereInExpression(propertySelector, values));
        }

        public static IQueryable<TElement> WhereIn<TElement, TValue>(this IQueryable<TElement> source, Expression<Func<TElement, TValue>> propertySelector, IEnumerable<TValue> values)
        {
            return source.Where(GetWhereInExpression(propertySelector, values));
        }

        private static Expression<Func<TElement, bool>> GetWhereInExpression<TElement, TValue>(Expression<Func<TElement, TValue>> propertySelector, IEnumerable<TValue> values)
        {
            // Reusing the selector's own parameter keeps the references inside its body bound in
            // the new lambda.
            var parameterExpression = propertySelector.Parameters.Single();
            if (!values.Any())
            {
                // An empty value list gives a constant false predicate, so nothing matches;
                // without this check Aggregate would throw on the empty sequence.
                return e => false;
            }

            var equals = values.Select(value => (Expression)Expression.Equal(propertySelector.Body, Expression.Constant(value, typeof(TValue))));
            // For values 1, 2, 3 the body becomes (x == 1 Or x == 2) Or x == 3; Expression.Or on
            // bool operands is a logical or without short-circuiting.
            var body = equals.Aggregate((accumulate, equal) => Expression.Or(accumulate, equal));
            return Expression.Lambda<Func<TElement, bool>>(body, parameterExpression);
        }
    }
}
