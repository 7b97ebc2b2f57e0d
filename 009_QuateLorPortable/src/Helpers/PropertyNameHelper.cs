using System;
using System.Linq.Expressions;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Gives the name of a property picked by a lambda, so code can compare column mapping names
    /// without string literals.
    /// </summary>
    public static class PropertyNameHelper
    {
        /// <summary>
        /// For x => x.MatchPrice returns "MatchPrice".
        /// </summary>
        public static string GetNameOfPropertiesFor<T>(Expression<Func<T, object>> property)
        {
            var body = property.Body;
            // Value-type properties arrive boxed: Convert(x.Prop).
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }
            return (body as MemberExpression)?.Member.Name;
        }
    }
}
