// Stand-in for DevForce EntityQuery / IEntityQuery / EntityQueryPager: LINQ to objects over the entities of the store, attached to the manager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using IdeaBlade.Linq;

namespace IdeaBlade.EntityModel
{
    public interface IEntityQuery : IQueryable
    {
        EntityManager EntityManager { get; }
    }

    public interface IEntityQuery<T> : IEntityQuery, IQueryable<T>
    {
        IEntityQuery<T> Where(Expression<Func<T, bool>> predicate);
        IEntityQuery<R> Select<R>(Expression<Func<T, R>> selector);
        IEntityQuery<T> Include(string propertyPath);
        IEntityQuery<T> Include<P>(Expression<Func<T, P>> propertyPath);
        IEnumerable<T> Execute();
        EntityQueryOperation<T> ExecuteAsync();
        EntityScalarQueryOperation<int> CountAsync();
    }

    public abstract class EntityQuery : IEntityQuery
    {
        internal EntityQuery Root;
        internal List<string> Includes = new List<string>();
        public EntityManager EntityManager { get; set; }
        public abstract Type ElementType { get; }
        public Expression Expression { get; protected set; }
        public abstract IQueryProvider Provider { get; }
        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable)Provider.Execute(Expression)).GetEnumerator();
    }

    public class EntityQuery<T> : EntityQuery, IEntityQuery<T>, IOrderedQueryable<T>
    {
        public EntityQuery() { Root = this; Expression = Expression.Constant(this); }

        public EntityQuery(string entitySetName, EntityManager entityManager) : this() { EntityManager = entityManager; }

        internal EntityQuery(EntityQuery root, Expression expression, IEnumerable<string> includes)
        {
            Root = root;
            Expression = expression;
            Includes.AddRange(includes);
        }

        EntityManager IEntityQuery.EntityManager => Root.EntityManager;
        public override Type ElementType => typeof(T);
        public override IQueryProvider Provider => new QueryProvider(this);

        public IEntityQuery<T> Where(Expression<Func<T, bool>> predicate) => (IEntityQuery<T>)Queryable.Where(this, predicate);
        public IEntityQuery<R> Select<R>(Expression<Func<T, R>> selector) => (IEntityQuery<R>)Queryable.Select(this, selector);

        public IEntityQuery<T> Include(string propertyPath)
        {
            var q = new EntityQuery<T>(Root, Expression, Includes);
            q.Includes.Add(propertyPath);
            return q;
        }

        public IEntityQuery<T> Include<P>(Expression<Func<T, P>> propertyPath)
        {
            var names = new List<string>();
            for (var m = propertyPath.Body as MemberExpression; m != null; m = m.Expression as MemberExpression) names.Insert(0, m.Member.Name);
            return Include(string.Join(".", names));
        }

        public IEnumerable<T> Execute() => ((IEnumerable<T>)Provider.Execute(Expression)).ToList();

        /// <summary>
        /// Runs the query at once and returns an operation that is already complete, with Results
        /// or Error set, whereas DevForce's ExecuteAsync returns before the query ends.
        /// </summary>
        public EntityQueryOperation<T> ExecuteAsync()
        {
            var op = new EntityQueryOperation<T> { Query = this };
            try { op.Results = Execute(); }
            catch (Exception e) { op.Error = e; }
            return op;
        }

        /// <summary>
        /// Likewise counts at once, before returning, rather than completing later.
        /// </summary>
        public EntityScalarQueryOperation<int> CountAsync()
        {
            var op = new EntityScalarQueryOperation<int>();
            try { op.Result = this.Count(); }
            catch (Exception e) { op.Error = e; }
            return op;
        }

        public IEnumerator<T> GetEnumerator() => Execute().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Builds the queries that LINQ composes on this one, and runs them through the manager.</summary>
        class QueryProvider : IQueryProvider
        {
            readonly EntityQuery query;
            public QueryProvider(EntityQuery query) { this.query = query; }

            public IQueryable<R> CreateQuery<R>(Expression expression) => new EntityQuery<R>(query.Root, expression, query.Includes);

            public IQueryable CreateQuery(Expression expression) =>
                (IQueryable)Activator.CreateInstance(typeof(EntityQuery<>).MakeGenericType(expression.Type.GetInterfaces().Concat(new[] { expression.Type })
                    .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IQueryable<>)).GetGenericArguments()[0]),
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { query.Root, expression, query.Includes }, null);

            public R Execute<R>(Expression expression) => (R)Execute(expression);

            public object Execute(Expression expression)
            {
                // A query made without a manager fails here with InvalidOperationException when it
                // runs, whereas DevForce falls back to EntityManager.DefaultManager.
                var manager = query.Root.EntityManager ?? throw new InvalidOperationException("The query has no EntityManager.");
                return manager.RunQuery((IEntityQuery)query, query.Root, expression, query.Includes);
            }
        }
    }

    /// <summary>Pages over a query sorted by a SortSelector; page numbers start at 1.</summary>
    public class EntityQueryPager<T>
    {
        readonly IEntityQuery<T> query;
        readonly SortSelector sortSelector;

        public EntityQueryPager(IEntityQuery<T> query, SortSelector sortSelector, int pageSize)
        {
            this.query = query;
            this.sortSelector = sortSelector;
            PageSize = pageSize;
        }

        public int PageSize { get; }
        public int PageIndex { get; private set; }

        public int PageCount => Math.Max(1, (query.Count() + PageSize - 1) / PageSize);

        public EntityQueryOperation<T> MoveToFirstPageAsync() => MoveToPageAsync(1);
        public EntityQueryOperation<T> MoveToPreviousPageAsync() => MoveToPageAsync(Math.Max(1, PageIndex - 1));
        public EntityQueryOperation<T> MoveToNextPageAsync() => MoveToPageAsync(Math.Min(PageCount, PageIndex + 1));
        public EntityQueryOperation<T> MoveToLastPageAsync() => MoveToPageAsync(PageCount);

        /// <summary>
        /// Loads the page at once, and sets PageIndex only when loading succeeds, unlike DevForce's
        /// pager, whose page moves complete asynchronously.
        /// </summary>
        public EntityQueryOperation<T> MoveToPageAsync(int pageIndex)
        {
            var op = new EntityQueryOperation<T> { Query = query };
            try
            {
                IQueryable<T> sorted = sortSelector == null ? query : query.OrderBySelector(sortSelector);
                op.Results = sorted.Skip((pageIndex - 1) * PageSize).Take(PageSize).ToList();
                PageIndex = pageIndex;
            }
            catch (Exception e) { op.Error = e; }
            return op;
        }
    }
}
