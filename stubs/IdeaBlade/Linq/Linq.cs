// Stand-in for DevForce IdeaBlade.Linq: sort, filter and projection selectors built from property names at run time.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

namespace IdeaBlade.Linq
{
    /// <summary>
    /// Imitates IdeaBlade.Linq by turning property names and dotted paths into LINQ expression
    /// trees at run time, over any IQueryable provider. Sort selectors flatten into a list of
    /// parts, which OrderBySelector applies as one OrderBy followed by ThenBy calls, each
    /// descending where asked. A PredicateDescription converts its value to the type at the end of
    /// its path and builds an equality test, a comparison or a null-guarded string method call,
    /// with string ordering done by comparing string.Compare against zero. PredicateBuilder.Or
    /// rebinds the parameter of each predicate to that of the first, so the bodies can be joined
    /// with OrElse. Projecting several paths emits a public class with one read-write property per
    /// alias, once for each distinct list of names and types, and the query selects into new
    /// instances of it.
    /// </summary>
    public class SortSelector
    {
        protected SortSelector() { }

        public SortSelector(string propertyName, ListSortDirection direction = ListSortDirection.Ascending)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public SortSelector(Type entityType, string propertyName, ListSortDirection direction = ListSortDirection.Ascending) : this(propertyName, direction) { }

        public string PropertyName { get; }
        public ListSortDirection Direction { get; }

        internal virtual IEnumerable<SortSelector> Parts => new[] { this };

        public static CompositeSortSelector Combine(params SortSelector[] selectors) => new CompositeSortSelector(selectors);

        public static CompositeSortSelector Combine(IEnumerable<SortSelector> selectors) => new CompositeSortSelector(selectors);
    }

    public class CompositeSortSelector : SortSelector
    {
        readonly List<SortSelector> selectors;
        public CompositeSortSelector(IEnumerable<SortSelector> selectors) { this.selectors = selectors.SelectMany(s => s.Parts).ToList(); }
        internal override IEnumerable<SortSelector> Parts => selectors;
    }

    public enum FilterOperator { Equal, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual, StartsWith, EndsWith, Contains }

    /// <summary>A filter on one property path of a type, made into a predicate by ToPredicate.</summary>
    public class PredicateDescription
    {
        public PredicateDescription(Type instanceType, string propertyPath, FilterOperator filterOperator, object value)
        {
            InstanceType = instanceType;
            PropertyPath = propertyPath;
            FilterOperator = filterOperator;
            Value = value;
        }

        public Type InstanceType { get; }
        public string PropertyPath { get; }
        public FilterOperator FilterOperator { get; }
        public object Value { get; }

        internal Expression Body(ParameterExpression x)
        {
            var member = DynamicQueryExtensions.Path(x, PropertyPath);
            var type = Nullable.GetUnderlyingType(member.Type) ?? member.Type;
            var value = Value == null || type.IsInstanceOfType(Value) ? Value
                : type.IsEnum ? Enum.Parse(type, Value.ToString())
                : type == typeof(Guid) ? Guid.Parse(Value.ToString())
                : Convert.ChangeType(Value, type, System.Globalization.CultureInfo.InvariantCulture);
            var constant = Expression.Constant(value, member.Type);
            switch (FilterOperator)
            {
                case FilterOperator.NotEqual: return Expression.NotEqual(member, constant);
                case FilterOperator.GreaterThan: return Compare(Expression.GreaterThan, member, constant);
                case FilterOperator.GreaterThanOrEqual: return Compare(Expression.GreaterThanOrEqual, member, constant);
                case FilterOperator.LessThan: return Compare(Expression.LessThan, member, constant);
                case FilterOperator.LessThanOrEqual: return Compare(Expression.LessThanOrEqual, member, constant);
                case FilterOperator.StartsWith:
                case FilterOperator.EndsWith:
                case FilterOperator.Contains:
                    return Expression.AndAlso(Expression.NotEqual(member, Expression.Constant(null, member.Type)),
                        Expression.Call(member, typeof(string).GetMethod(FilterOperator.ToString(), new[] { typeof(string) }), constant));
                default: return Expression.Equal(member, constant);
            }
        }

        static Expression Compare(Func<Expression, Expression, BinaryExpression> op, Expression member, Expression constant) =>
            member.Type == typeof(string)
                ? op(Expression.Call(typeof(string).GetMethod("Compare", new[] { typeof(string), typeof(string) }), member, constant), Expression.Constant(0))
                : op(member, constant);
    }

    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> True<T>() => x => true;
        public static Expression<Func<T, bool>> False<T>() => x => false;
        public static Expression<Func<T, bool>> Make<T>(Expression<Func<T, bool>> expression) => expression;

        public static PredicateDescription Make(Type instanceType, string propertyPath, FilterOperator filterOperator, object value) =>
            new PredicateDescription(instanceType, propertyPath, filterOperator, value);

        public static Expression<Func<T, bool>> Or<T>(params Expression<Func<T, bool>>[] predicates)
        {
            var x = predicates[0].Parameters[0];
            return Expression.Lambda<Func<T, bool>>(predicates.Select(p => new Rebind(p.Parameters[0], x).Visit(p.Body)).Aggregate(Expression.OrElse), x);
        }

        class Rebind : ExpressionVisitor
        {
            readonly ParameterExpression from, to;
            public Rebind(ParameterExpression from, ParameterExpression to) { this.from = from; this.to = to; }
            protected override Expression VisitParameter(ParameterExpression node) => node == from ? to : node;
        }
    }

    public interface IProjectionSelector
    {
        IProjectionSelector Combine(string propertyPath, string alias);
    }

    public class ProjectionSelector : IProjectionSelector
    {
        public ProjectionSelector(string propertyPath, string alias)
        {
            PropertyPath = propertyPath;
            Alias = alias ?? propertyPath.Replace('.', '_');
        }

        public string PropertyPath { get; }
        public string Alias { get; }
        public IProjectionSelector Combine(string propertyPath, string alias) =>
            new AnonymousProjectionSelector(new IProjectionSelector[] { this, new ProjectionSelector(propertyPath, alias) });
    }

    /// <summary>Several properties projected into one object of a type made at run time.</summary>
    public class AnonymousProjectionSelector : IProjectionSelector
    {
        public AnonymousProjectionSelector(IEnumerable<IProjectionSelector> selectors)
        {
            Selectors = selectors.SelectMany(s => s is AnonymousProjectionSelector a ? a.Selectors : new[] { (ProjectionSelector)s }).ToList();
        }

        public IList<ProjectionSelector> Selectors { get; }
        public IProjectionSelector Combine(string propertyPath, string alias) =>
            new AnonymousProjectionSelector(Selectors.Concat(new[] { new ProjectionSelector(propertyPath, alias) }));
    }

    public static class DynamicQueryExtensions
    {
        static readonly ModuleBuilder module = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("IdeaBlade.Projections"), AssemblyBuilderAccess.Run).DefineDynamicModule("Projections");
        static readonly Dictionary<string, Type> projections = new Dictionary<string, Type>();

        public static Expression<Func<T, bool>> ToPredicate<T>(this PredicateDescription predicate)
        {
            var x = Expression.Parameter(typeof(T), "x");
            return Expression.Lambda<Func<T, bool>>(predicate.Body(x), x);
        }

        public static int Count(this IQueryable source) =>
            source.Provider.Execute<int>(Expression.Call(typeof(Queryable), "Count", new[] { source.ElementType }, source.Expression));

        public static IQueryable<T> OrderBySelector<T>(this IQueryable<T> source, SortSelector sortSelector)
        {
            var x = Expression.Parameter(typeof(T), "x");
            var first = true;
            foreach (var part in sortSelector.Parts)
            {
                var key = Path(x, part.PropertyName);
                var method = (first ? "OrderBy" : "ThenBy") + (part.Direction == ListSortDirection.Descending ? "Descending" : "");
                source = source.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method, new[] { typeof(T), key.Type }, source.Expression, Expression.Quote(Expression.Lambda(key, x))));
                first = false;
            }
            return source;
        }

        public static IQueryable Select(this IQueryable source, IProjectionSelector selector)
        {
            var x = Expression.Parameter(source.ElementType, "x");
            Expression body;
            if (selector is ProjectionSelector single) body = Path(x, single.PropertyPath);
            else
            {
                var members = ((AnonymousProjectionSelector)selector).Selectors.Select(s => new { s.Alias, Value = Path(x, s.PropertyPath) }).ToList();
                var type = Projection(members.Select(m => new KeyValuePair<string, Type>(m.Alias, m.Value.Type)).ToList());
                body = Expression.MemberInit(Expression.New(type), members.Select(m => Expression.Bind(type.GetProperty(m.Alias), m.Value)));
            }
            return source.Provider.CreateQuery(Expression.Call(typeof(Queryable), "Select", new[] { source.ElementType, body.Type }, source.Expression, Expression.Quote(Expression.Lambda(body, x))));
        }

        internal static Expression Path(Expression x, string path) => path.Split('.').Aggregate(x, Expression.PropertyOrField);

        static Type Projection(IList<KeyValuePair<string, Type>> properties)
        {
            var signature = string.Join(";", properties.Select(p => p.Key + ":" + p.Value.FullName));
            lock (projections)
            {
                if (projections.TryGetValue(signature, out var made)) return made;
                var builder = module.DefineType("Projection" + projections.Count, TypeAttributes.Public | TypeAttributes.Class);
                foreach (var p in properties)
                {
                    var field = builder.DefineField("_" + p.Key, p.Value, FieldAttributes.Private);
                    var property = builder.DefineProperty(p.Key, PropertyAttributes.None, p.Value, null);
                    var get = builder.DefineMethod("get_" + p.Key, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, p.Value, Type.EmptyTypes);
                    var il = get.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldfld, field);
                    il.Emit(OpCodes.Ret);
                    var set = builder.DefineMethod("set_" + p.Key, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, null, new[] { p.Value });
                    il = set.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Stfld, field);
                    il.Emit(OpCodes.Ret);
                    property.SetGetMethod(get);
                    property.SetSetMethod(set);
                }
                return projections[signature] = builder.CreateType();
            }
        }
    }
}
