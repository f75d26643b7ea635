// Stand-in for the extension forms of DevForce's PredicateBuilder: one predicate joined to another by OR or AND.
using System;
using System.Linq.Expressions;

namespace IdeaBlade.Linq
{
    public static class PredicateExtensions
    {
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right) => PredicateBuilder.Or(left, right);

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right) =>
            Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, new Rebind(right.Parameters[0], left.Parameters[0]).Visit(right.Body)), left.Parameters);

        class Rebind : ExpressionVisitor
        {
            readonly ParameterExpression from, to;
            public Rebind(ParameterExpression from, ParameterExpression to) { this.from = from; this.to = to; }
            protected override Expression VisitParameter(ParameterExpression node) => node == from ? to : node;
        }
    }
}
