/*
 * Extension helpers for an Entity Framework query pipeline, FluentValidation, AutoMapper and Web
 * API requests. A typical read goes through Execute or ExecuteProjection, which chain EagerLoad,
 * PagingBySelector and optionally Projection before AsNoTracking. Filter, sort and projection
 * expressions are built by ExpressionBuilder. ToAggregate and ToAggregateAsync parse a compact
 * property|operation list, build Queryable.Sum, Average, Min or Max calls by reflection and run
 * each through the query's provider. The request helpers read query strings, headers and cookies,
 * and return null when a value is absent.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.Data.Entity;
using IdeaBlade.Linq;
using IdeaBlade.Core;
using System.Net.Http;
using System.Net.Http.Headers;
using AutoMapper;
using System.Threading.Tasks;

namespace braneTra.Common
{
    public static class ExtensionMethod
    {
        /// <summary>
        /// Registers an ignore rule for the selected destination member and returns the same map,
        /// so further configuration can be chained.
        /// </summary>
        public static IMappingExpression<TSource, TDestination> Ignore<TSource, TDestination>(this IMappingExpression<TSource, TDestination> map, Expression<Func<TDestination, object>> selector)
        {
            map.ForMember(selector, config => config.Ignore());
            return map;
        }

        /// <summary>
        /// The predicate comes entirely from ExpressionBuilder using param.filter, and
        /// returnTrueOnNothing is only passed through. The query is narrowed with Where and is not
        /// executed here.
        /// </summary>
        public static IQueryable<T> Filter<T>(this IQueryable<T> query, IFilter param, bool returnTrueOnNothing = false) where T : class
        {
            var predicate = ExpressionBuilder.GetPredicateBasedOnSearch<T>(param.filter, returnTrueOnNothing);

            return query.Where(predicate);
        }


        /// <summary>
        /// Sorting is always applied, but rows are skipped and taken only when page, start and
        /// limit are all set. The value of page is never used: start is the row offset, so start 20
        /// with limit 10 returns rows 21 to 30 of the sorted result.
        /// </summary>
        public static IQueryable<T> PagingBySelector<T>(this IQueryable<T> query, IPaging param, string sortField = "", string direction = "ASC")
        {
            var sort = ExpressionBuilder.GetSortSelector(param.sort, sortField, direction);

            var initialQuery = query;

            if (param.page != null && param.start != null && param.limit != null)
            {
                // Skip must follow an ordering, because LINQ to Entities rejects Skip on an
                // unordered query.
                initialQuery = query.OrderBySelector(sort).Skip(param.start.Value).Take(param.limit.Value);
            }
            else
            {
                initialQuery = query.OrderBySelector(sort);
            }

            return initialQuery;
        }


        /// <summary>
        /// Unlike PagingBySelector, if any of page, start or limit is null, the query comes back
        /// neither sorted nor paged.
        /// </summary>
        public static IQueryable<T> PagingBy<T, TKey>(this IQueryable<T> query, IPaging param, Expression<Func<T, TKey>> order)
        {
            var initialQuery = query;

            if (param.page != null)
            {
                if (param.start != null)
                {
                    if (param.limit != null)
                    {
                        initialQuery = query.OrderBy(order).Skip(param.start.Value).Take(param.limit.Value);
                    }
                }
            }

            return initialQuery;
        }


        /// <summary>
        /// Descending counterpart of PagingBy, with the same rule that all three paging values must
        /// be set.
        /// </summary>
        public static IQueryable<T> PagingByDescending<T, TKey>(this IQueryable<T> query, IPaging param, Expression<Func<T, TKey>> order)
        {
            var initialQuery = query;

            if (param.page != null)
            {
                if (param.start != null)
                {
                    if (param.limit != null)
                    {
                        initialQuery = query.OrderByDescending(order).Skip(param.start.Value).Take(param.limit.Value);
                    }
                }
            }

            return initialQuery;
        }

        /// <summary>
        /// Each include path is trimmed before being passed to the string Include overload, so an
        /// entry like " Orders" still resolves. An empty include list leaves the query unchanged.
        /// </summary>
        public static IQueryable<T> EagerLoad<T>(this IQueryable<T> query, IEagerLoad param)
        {
            foreach (var obj in param.include)
            {
                query = query.Include(obj.Trim());
            }

            return query;
        }


        /// <summary>
        /// The result is a non-generic IQueryable because the shape of each projected element comes
        /// from the selector that ExpressionBuilder builds from param.columns.
        /// </summary>
        public static IQueryable Projection<T>(this IQueryable<T> query, IProjection param)
        {
            var selector = ExpressionBuilder.GetSelector<T>(param.columns);

            return query.Select(selector);
        }


        /// <summary>
        /// Order matters: EagerLoad and PagingBySelector take IQueryable&lt;T&gt;, so they must run
        /// before Projection turns the query into a non-generic IQueryable. Tracking is switched
        /// off last, for read-only results.
        /// </summary>
        public static IQueryable ExecuteProjection<T>(this IQueryable<T> query, IGetParameter param, string sortField = "", string direction = "ASC")
        {
            return query.EagerLoad(param).PagingBySelector(param, sortField, direction).Projection(param).AsNoTracking();
        }

        /// <summary>
        /// Same pipeline as ExecuteProjection without the projection, so whole T entities come
        /// back, untracked.
        /// </summary>
        public static IQueryable<T> Execute<T>(this IQueryable<T> query, IGetParameter param, string sortField = "", string direction = "ASC")
            where T : class
        {
            return query.EagerLoad(param).PagingBySelector(param, sortField, direction).AsNoTracking();
        }


        /// <summary>
        /// Builds an object whose member names are the failing property names and whose values are
        /// the error messages. Several errors on one property overwrite each other, so only the
        /// last survives: two errors on Email leave just the second.
        /// </summary>
        public static Object ToValidationResult(this FluentValidation.Results.ValidationResult validationResult)
        {
            dynamic expando = new ExpandoObject();

            validationResult.Errors.ForEach(s =>
            {
                ((IDictionary<String, Object>)expando)[s.PropertyName] = s.ErrorMessage;
            });

            return expando;
        }

        /// <summary>
        /// Attaches a condition to every validator in the rule. The rule runs when the instance
        /// does not implement IModifiedField or reports no modified fields; otherwise it runs only
        /// when ModifiedFields holds the rule's property name exactly. For example, with
        /// ModifiedFields of ["Name"], an Email rule is skipped and a Name rule runs.
        /// </summary>
        public static FluentValidation.IRuleBuilderOptions<T, TProperty> WhenNewOrModified<T, TProperty>(this FluentValidation.IRuleBuilderOptions<T, TProperty> rule)
        {
            return rule.Configure(config =>
            {
                config.ApplyCondition(p => {

                    var modified = p as IModifiedField;
                    if (modified == null) return true;

                    if (modified.ModifiedFields.Count() == 0) return true;

                    if (modified.ModifiedFields.Where(w => w == config.PropertyName).FirstOrDefault() != null)
                        return true;

                    return false;
                }, FluentValidation.ApplyConditionTo.AllValidators);
            });
        }


        /// <summary>
        /// Keys are compared case-insensitively. A query string that carries the same name twice,
        /// even in different case such as id and ID, makes ToDictionary throw an ArgumentException.
        /// </summary>
        public static Dictionary<string, string> GetQueryStrings(this HttpRequestMessage request)
        {
            return request.GetQueryNameValuePairs()
                          .ToDictionary(kv => kv.Key, kv => kv.Value, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The lookup ignores case and takes the first matching pair. A missing key yields the
        /// default pair, whose Value is null, so absent and empty values both return null.
        /// </summary>
        public static string GetQueryString(this HttpRequestMessage request, string key)
        {
            var queryStrings = request.GetQueryNameValuePairs();
            if (queryStrings == null)
                return null;

            var match = queryStrings.FirstOrDefault(kv => String.Compare(kv.Key, key, true) == 0);
            if (string.IsNullOrEmpty(match.Value))
                return null;

            return match.Value;
        }

        /// <summary>
        /// When a header has several values, only the first is returned; a missing header gives
        /// null.
        /// </summary>
        public static string GetHeader(this HttpRequestMessage request, string key)
        {
            
            IEnumerable<string> keys = null;
            if (!request.Headers.TryGetValues(key, out keys))
                return null;

            return keys.First();
        }

        /// <summary>
        /// GetCookies returns the Cookie headers that contain the named cookie. The first one is
        /// taken and the cookie's value is read from it by name, or null is returned when no header
        /// carries the cookie.
        /// </summary>
        public static string GetCookie(this HttpRequestMessage request, string cookieName)
        {
            CookieHeaderValue cookie =request.Headers.GetCookies(cookieName).FirstOrDefault();

            if (cookie != null)
                return cookie[cookieName].Value;

            return null;
        }

        /// <summary>
        /// The aggregate string is a colon-separated list of property|operation pairs:
        /// "Amount|sum:Qty|max" becomes {Amount: sum, Qty: max}, and the result maps each property
        /// to its aggregate value. An operation of "null" or "undefined" yields null for that key
        /// without running a query. Any parsing failure, such as a pair without '|' or a property
        /// listed twice, makes the whole call return null.
        /// </summary>
        public static Object ToAggregate<T>(this IQueryable<T> query, string aggregate)
        {
            if (string.IsNullOrEmpty(aggregate))
                return null;

            try
            {
                //build aggregate selector
                Dictionary<string, string> itemAggregate = aggregate
                                         .Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)
                                         .Select(s => s.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                                         .ToDictionary(s => s[0], x => x[1]);

                if (itemAggregate.Count <= 0)
                    return null;

                List<string> exclude = new List<string>();
                exclude.Add("null");
                exclude.Add("undefined");

                // Each pair runs its own query through Aggregate, so N pairs mean N separate
                // executions.
                return itemAggregate.Select(pair => new KeyValuePair<string, Object>(pair.Key, (pair.Value == null || exclude.Any(s => s == pair.Value)) ? null : Aggregate(query, pair.Key, pair.Value)))
                                    .ToDictionary(s => s.Key, v => v.Value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds s =&gt; s.prop over the element type and calls the matching generic Queryable
        /// method by reflection. An unknown property (the lookup is case-sensitive) or an unknown
        /// operation gives null, either through the catch or through the null method. A property
        /// type with no matching overload also gives null.
        /// </summary>
        private static Object Aggregate<T>(IQueryable<T> query, string prop, string op)
        {
            try
            {
                PropertyInfo pi = query.ElementType.GetProperty(prop);

                ParameterExpression pe = Expression.Parameter(query.ElementType, "s");
                LambdaExpression selector = Expression.Lambda(Expression.MakeMemberAccess(pe, pi), pe);
                
                MethodInfo method = null;

                switch (op.ToUpper())
                {
                    case "SUM":
                        // Sum overloads differ by selector return type, so the one whose return
                        // type equals the property type is picked; a decimal property selects
                        // Sum<T>(source, Func<T, decimal>). The IsGenericMethod test excludes the
                        // non-generic Sum over sequences of numbers.
                        method = typeof(Queryable).GetMethods().Where(s => string.Equals(s.Name, op, StringComparison.CurrentCultureIgnoreCase) && s.ReturnType == pi.PropertyType && s.IsGenericMethod).First();
                        break;

                    case "AVERAGE":
                        // Average can return a different type from its input (int averages to
                        // double), so the match uses the selector's result type instead. Parameter
                        // 1 is Expression<Func<T, X>>; its first generic argument is Func<T, X>,
                        // and that one's second argument is X.
                        method = typeof(Queryable).GetMethods().Where(s => string.Equals(s.Name, op, StringComparison.CurrentCultureIgnoreCase) && s.IsGenericMethod && s.GetParameters()[1].ParameterType.GetGenericArguments()[0].GetGenericArguments()[1] == pi.PropertyType).First();
                        break;

                    case "MIN":
                    case "MAX":
                        // Min and Max have one generic selector overload that takes both the
                        // source type and the result type. It is closed over both types and
                        // executed immediately, instead of falling through to the single-type call
                        // below.
                        method = typeof(Queryable).GetMethods().Where(s => string.Equals(s.Name, op, StringComparison.CurrentCultureIgnoreCase) && s.IsGenericMethod && s.GetGenericArguments().Length == 2).First();
                        return query.Provider.Execute(Expression.Call(null, method.MakeGenericMethod(new Type[] { query.ElementType, pi.PropertyType }), new Expression[] { query.Expression, Expression.Quote(selector) }));
                }

                // Provider.Execute runs the aggregate at once and returns the boxed scalar.
                return method == null ? null : query.Provider.Execute(Expression.Call(null, method.MakeGenericMethod(new Type[] { query.ElementType }), new Expression[] { query.Expression, Expression.Quote(selector) }));
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Uses the same format as ToAggregate and also returns null on any failure, but "null" and
        /// "undefined" operations are not filtered out. They reach AggregateAsync, find no method
        /// and yield null. The pairs are awaited one after another, so the queries never overlap.
        /// </summary>
        public async static Task<Object> ToAggregateAsync<T>(this IQueryable<T> query, string aggregate)
        {
            if (string.IsNullOrEmpty(aggregate))
                return null;

            try
            {
                //build aggregate selector
                Dictionary<string, string> itemAggregate = aggregate
                                         .Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)
                                         .Select(s => s.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                                         .ToDictionary(s => s[0], x => x[1]);

                if (itemAggregate.Count <= 0)
                    return null;

                List<KeyValuePair<string, Object>> aggregateResults = new List<KeyValuePair<string, object>>();

                foreach(var item in itemAggregate)
                {
                    var aggregateResult = await AggregateAsync(query, item.Key, item.Value);
                    aggregateResults.Add(new KeyValuePair<string, object>(item.Key, aggregateResult));
                }
                   

                return aggregateResults.Select(s => new { s.Key, s.Value }).ToDictionary(s => s.Key, v => v.Value);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Selects the method exactly as Aggregate does. aggregateOverload records that Min and Max
        /// need both type arguments, and the synchronous Provider.Execute runs on a thread-pool
        /// thread through Task.Run, with its result captured in resultObject. Exceptions thrown
        /// inside the task surface at await and are caught, giving null.
        /// </summary>
        private async static Task<Object> AggregateAsync<T>(IQueryable<T> query, string prop, string op)
        {
            try
            {
                PropertyInfo pi = query.ElementType.GetProperty(prop);

                ParameterExpression pe = Expression.Parameter(query.ElementType, "s");
                LambdaExpression selector = Expression.Lambda(Expression.MakeMemberAccess(pe, pi), pe);

                MethodInfo method = null;

                bool aggregateOverload = false;

                Object resultObject = null;

                switch (op.ToUpper())
                {
                    case "SUM":
                        method = typeof(Queryable).GetMethods().Where(s => string.Equals(s.Name, op, StringComparison.CurrentCultureIgnoreCase) 
                        && s.ReturnType == pi.PropertyType && s.IsGenericMethod).First();
                        break;

                    case "AVERAGE":
                        method = typeof(Queryable).GetMethods().Where(s => string.Equals(s.Name, op, StringComparison.CurrentCultureIgnoreCase) &&
                        s.IsGenericMethod && s.GetParameters()[1].ParameterType.GetGenericArguments()[0].GetGenericArguments()[1] == pi.PropertyType).First();
                        break;

                    case "MIN":
                    case "MAX":

                        method = typeof(Queryable).GetMethods().Where(s => string.Equals(s.Name, op, StringComparison.CurrentCultureIgnoreCase) &&
                                        s.IsGenericMethod && s.GetGenericArguments().Length == 2).First();

                        aggregateOverload = true;
                        break;
                }

                if (aggregateOverload)
                {
                    await Task.Run(() =>
                        resultObject = query.Provider.Execute(Expression.Call(
                            null,
                            method.MakeGenericMethod(new Type[] { query.ElementType, pi.PropertyType }),
                            new Expression[] { query.Expression, Expression.Quote(selector) })));
                }
                else
                {
                    await Task.Run(
                        ()=> resultObject = method == null ? null : query.Provider.Execute(Expression.Call(null, method.MakeGenericMethod(new Type[] { query.ElementType }), new Expression[] { query.Expression, Expression.Quote(selector) })));
                }

                return resultObject;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
