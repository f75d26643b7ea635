/*
 * Builds IdeaBlade query parts from plain text: projection selectors from colon-separated column
 * lists, sort selectors from SearchSort items, and boolean predicates over an entity type T from
 * id lists, "mode:column:value" strings or lists of SearchFilter. All members are static and share
 * no state, so calls can be made in any order. Predicates are made one comparison at a time with
 * PredicateBuilder.Make and turned into typed expressions with ToPredicate<T>, then joined with Or
 * or And. When nothing usable is built, the methods fall back to PredicateBuilder.True or False.
 * Properties marked with ProjectionAttribute are filtered and projected through the attribute's
 * Path instead of their own name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using IdeaBlade.Core;
using IdeaBlade.Linq;

namespace braneTra.Common
{
    /// <summary>
    /// Static helpers only; no instance is ever needed and no field exists, so every call works
    /// only from its arguments.
    /// </summary>
    public class ExpressionBuilder
    {
        /// <summary>
        /// Builds a selector from a colon-separated list of property paths, kept in list order,
        /// with no aliases. For "Id:Name::Code" it starts from Id, then combines Name and Code,
        /// skipping the empty part between them. The first part is used even when it is empty, and
        /// columns must not be null because Split is called on it directly.
        /// </summary>
        public static IProjectionSelector GetSelector(string columns)
        {
            IProjectionSelector selector = new ProjectionSelector(columns.Split(':')[0], null);

            // Parts after the first are combined one by one onto the growing selector; Combine
            // returns a new selector, so the result is reassigned each time.
            foreach (var part in columns.Split(':').Skip(1))
            {
                if (!string.IsNullOrEmpty(part))
                {
                    selector = selector.Combine(part, null);
                }
            }

            return selector;
        }

        /// <summary>
        /// Builds an anonymous projection over the public properties of T, leaving out strRowState,
        /// strClientID and ModifiedFields. Properties keep the order in which reflection lists
        /// them, not the order given in columns. At least one property must remain after filtering,
        /// because the first one's Name is read without a null check.
        /// </summary>
        public static IProjectionSelector GetSelector<T>(string columns = null)
        {
            // The three excluded names are compared exactly and case-sensitively.
            IEnumerable<PropertyInfo> propertyInfos = typeof(T).GetProperties().Where(p => p.Name != "strRowState" && p.Name != "strClientID" && p.Name != "ModifiedFields");

            if (columns != null)
            {
                // Keeps a property only if its name equals one of the colon-separated names
                // exactly, for example "Id:Name" keeps only Id and Name; unknown names in columns
                // are simply ignored. The split is redone for each property tested.
                propertyInfos = propertyInfos.Where(p => columns.Split(':').Any(a => a == p.Name));
            }

            var firstProperty = propertyInfos.FirstOrDefault();

            // The first property is projected under its own name and always by its own name, so a
            // ProjectionAttribute on it is not consulted; the remaining properties are added
            // through Combine below.
            IProjectionSelector selector = new AnonymousProjectionSelector(new IProjectionSelector[] {  
                new ProjectionSelector(firstProperty.Name, firstProperty.Name)
            });

            foreach (var property in propertyInfos.Skip(1))
            {
                // Only an attribute whose exact runtime type is ProjectionAttribute counts;
                // inherited attributes are included by the true argument, but a subclass of
                // ProjectionAttribute would not match the type test.
                var customAttributes = property.GetCustomAttributes(true).Where(w => w.GetType() == typeof(ProjectionAttribute)).FirstOrDefault();
                if (customAttributes != null)
                {
                    ProjectionAttribute pAttribute = (ProjectionAttribute)customAttributes;
                    // A projected property reads its value from the attribute's Path but keeps the
                    // property name as its alias, so the result still exposes that name.
                    selector = selector.Combine(pAttribute.Path, property.Name);
                }
                else
                {
                    // Without the attribute, the property name is both the path and the name, so
                    // no alias is passed.
                    selector = selector.Combine(property.Name, null);
                }
            }

            return selector;
        }

        /// <summary>
        /// Turns SearchSort items into a composite sort in list order. With a null or empty list it
        /// sorts by key alone. Direction is ascending only when the text is exactly "ASC"; any
        /// other text, including "asc", gives descending.
        /// </summary>
        public static CompositeSortSelector GetSortSelector(IEnumerable<SearchSort> searchSorts, string key = "", string direction = "ASC")
        {
            // Count() walks the whole sequence just to test for emptiness; a sequence that can
            // only be read once would then be empty for the branch below.
            if (searchSorts == null || searchSorts.Count() == 0)
            {
                // The fallback uses the key and direction parameters, so callers passing no sorts
                // should pass a key.
                return SortSelector.Combine(new SortSelector(key, direction == "ASC" ? ListSortDirection.Ascending : ListSortDirection.Descending));
            }
            else
            {
                // The first option is handled separately only to seed the list; the loop below
                // appends the rest, so the final order equals the input order.
                var option = searchSorts.FirstOrDefault();
                CompositeSortSelector selector = null;

                List<SortSelector> selectors = new List<SortSelector>()
                {
                    new SortSelector(option.property, option.direction == "ASC" ? ListSortDirection.Ascending : ListSortDirection.Descending)
                };

                foreach (var currentOption in searchSorts.Skip(1))
                {
                    selectors.Add(new SortSelector(currentOption.property, currentOption.direction == "ASC" ? ListSortDirection.Ascending : ListSortDirection.Descending));
                }

                // The selectors are combined in list order, and the combined selector is returned
                // directly.
                selector = SortSelector.Combine(selectors);

                return selector;
            }
        }

        /// <summary>
        /// Thin wrapper: a predicate that is false for every row, used as the neutral start for OR
        /// chains.
        /// </summary>
        public static Expression<Func<T, bool>> False<T>() where T : class
        {
            return PredicateBuilder.False<T>();
        }

        /// <summary>
        /// Thin wrapper: a predicate that is true for every row, used as the neutral start for AND
        /// chains.
        /// </summary>
        public static Expression<Func<T, bool>> True<T>() where T : class
        {
            return PredicateBuilder.True<T>();
        }

        /// <summary>
        /// Thin wrapper passing a typed lambda through PredicateBuilder.Make so it can be combined
        /// with the other predicates.
        /// </summary>
        public static Expression<Func<T, bool>> Make<T>(Expression<Func<T, bool>> expression) where T : class
        {
            return PredicateBuilder.Make<T>(expression);
        }

        /// <summary>
        /// Builds a single comparison from a property name, an operator and a value; the untyped
        /// predicate description is converted to Expression&lt;Func&lt;T,bool&gt;&gt; by
        /// ToPredicate&lt;T&gt;.
        /// </summary>
        public static Expression<Func<T, bool>> Make<T>(string fieldName, FilterOperator fiterOp, object value) where T : class
        {
            var predicate = PredicateBuilder.Make(typeof(T), fieldName, fiterOp, value);
            return DynamicQueryExtensions.ToPredicate<T>(predicate);
        }

        /// <summary>
        /// Builds "primaryField equals one of the ids" from a colon-separated list. Parts that do
        /// not parse as Int32, or that parse to 0, are skipped because TryParse leaves 0 on failure
        /// and 0 is then treated as no id. For "5:x:0:12" the result is field == 5 OR field == 12.
        /// </summary>
        public static Expression<Func<T, bool>> GetPredicateById<T>(string primaryField, string ids) where T : class
        {
            List<Expression<Func<T, bool>>> predicates = new List<Expression<Func<T, bool>>>();
            foreach (var id in ids.Split(':'))
            {
                Int32 int_id = 0;
                Int32.TryParse(id, out int_id);
                if (int_id != 0)
                {
                    Expression<Func<T, bool>> predicate = PredicateBuilder.Make(typeof(T), primaryField, FilterOperator.Equal, int_id).
                                                            ToPredicate<T>();
                    predicates.Add(predicate);
                }
            }

            // With no usable id the list holds only False, so the OR matches no rows rather than
            // all rows.
            if (predicates.Count() == 0) predicates.Add(PredicateBuilder.False<T>());
            Expression<Func<T, bool>> result = PredicateBuilder.Or<T>(predicates.ToArray());

            return result;
        }

        /// <summary>
        /// Same as the id version but compares each part as a string, with no parsing and no
        /// skipping. Empty parts are kept, so "a::b" yields three equality tests, one of them
        /// against an empty string.
        /// </summary>
        public static Expression<Func<T, bool>> GetPredicateByChar<T>(string primaryField, string ids) where T : class
        {
            List<Expression<Func<T, bool>>> predicates = new List<Expression<Func<T, bool>>>();
            foreach (var id in ids.Split(':'))
            {
                // Each part is passed as the comparison value in its text form.
                Expression<Func<T, bool>> predicate = PredicateBuilder.Make(typeof(T), primaryField, FilterOperator.Equal, id).
                                                        ToPredicate<T>();
                predicates.Add(predicate);
            }

            if (predicates.Count() == 0) predicates.Add(PredicateBuilder.False<T>());
            Expression<Func<T, bool>> result = PredicateBuilder.Or<T>(predicates.ToArray());

            return result;
        }

        /// <summary>
        /// Turns a list of SearchFilter items into one predicate. Each filter gives a column c, a
        /// value v, an operator co (default "eq"), a join cj (default "or") and a group g. Both c
        /// and v may list several entries separated by "|^|", and every value is tried against
        /// every column. The first piece built becomes the main expression; later pieces are joined
        /// by the rules below. With no filters, or when no piece can be built, returnTrueOnNothing
        /// decides between True (all rows) and False (no rows).
        /// </summary>
        public static Expression<Func<T, bool>> GetPredicateBasedOnSearch<T>(IEnumerable<SearchFilter> searchFilters, bool returnTrueOnNothing = false) where T : class
        {
            Expression<Func<T, bool>> main_expression = null;
            if (searchFilters == null || searchFilters.Count() == 0)
            {
                if (returnTrueOnNothing)
                    return PredicateBuilder.True<T>();
                else
                    return PredicateBuilder.False<T>();
            }

            // pInfo lives across all filters and is read after the value and column loops, so
            // there it holds the property of the last column looked up for the current filter, or
            // null.
            PropertyInfo pInfo = null;

            Expression<Func<T, bool>> group_exp = null;
            SearchFilter previous_option = null;

            // Each access through Count() and Skip(x) enumerates searchFilters again, so the
            // sequence must yield the same items in the same order every time it is read.
            for (int x = 0; x < searchFilters.Count(); x++)
            {
                SearchFilter option = searchFilters.Skip(x).Take(1).First();

                // The previous filter is kept only for the date group logic further down, which
                // compares its group number and uses its join.
                previous_option = x > 0 ? searchFilters.Skip(x - 1).Take(1).FirstOrDefault() : null;

                string operatorName = option.co == null ? "eq" : option.co;
                string fieldName = option.c;
                string searchValue = option.v;
                string logic = option.cj == null ? "or" : option.cj;
                string gp = option.g;
                int group = -1;

                // The group number is taken from text containing "group" in any case, for example
                // "Group55" gives 55; text without "group" leaves group at -1.
                if (gp != null)
                    if (gp.IndexOf("group", StringComparison.CurrentCultureIgnoreCase) > -1)
                        group = Convert.ToInt32(gp.ToLower().Replace("group", ""));

                var value = "";
                List<object> exp_ors = new List<object>();

                Expression<Func<T, bool>> tempExpression = null;

                // Separator between several values in v and several columns in c.
                string[] separator = new string[] { "|^|" }; // we use "|^|" (a special character) as an separator

                Expression<Func<T, bool>> exp_or = null;

                // A filter with a null value adds nothing and does not take part in grouping.
                if (searchValue != null)
                {
                    // Declared per filter, so an operator name not listed in the switch keeps the
                    // operator left by the previous value or column of this filter, starting from
                    // Equal.
                    FilterOperator fiterOp = FilterOperator.Equal; // default
                    // Only one trailing separator is removed, so "a|^|b|^|" splits into "a" and
                    // "b" without an empty last value.
                    searchValue = searchValue.EndsWith("|^|") ? searchValue.Substring(0, searchValue.LastIndexOf("|^|")) : searchValue;
                    fieldName = fieldName.EndsWith("|^|") ? fieldName.Substring(0, fieldName.LastIndexOf("|^|")) : fieldName;

                    var values = searchValue.Split(separator, StringSplitOptions.None);
                    var columns = fieldName.Split(separator, StringSplitOptions.None);

                    // Values are the outer loop and columns the inner one; for values "x|^|y" and
                    // columns "Name|^|Code" the pieces are built in the order x/Name, x/Code,
                    // y/Name, y/Code.
                    for (int i = 0; i < values.Length; i++)
                    {
                        value = values[i];

                        for (int n = 0; n < columns.Length; n++)
                        {
                            string field = columns[n];
                            string vfield = columns[n];

                            // Empty column entries, such as the middle of "Name|^||^|Code", are
                            // skipped.
                            if (string.IsNullOrEmpty(vfield))
                            {
                                continue;
                            }

                            field = vfield;

                            // Maps the operator name to a FilterOperator; several names share one
                            // operator, for example "ct" and "any" both mean Contains, and "aft"
                            // and "bef" mean after and before as greater and less than.
                            switch (operatorName)
                            {
                                case "any":
                                case "contains":
                                case "ct":
                                    fiterOp = FilterOperator.Contains;
                                    break;
                                case "exact":
                                case "eq":
                                case "blk":
                                case "tod":
                                case "yes":
                                    fiterOp = FilterOperator.Equal;
                                    break;
                                case "noteq":
                                    fiterOp = FilterOperator.NotEqual;
                                    break;
                                case "startswith":
                                case "sw":
                                    fiterOp = FilterOperator.StartsWith;
                                    break;
                                case "endswith":
                                case "ew":
                                    fiterOp = FilterOperator.EndsWith;
                                    break;
                                case "aft":
                                case "gt":
                                    fiterOp = FilterOperator.GreaterThan;
                                    break;

                                case "bef":
                                case "lt":
                                    fiterOp = FilterOperator.LessThan;
                                    break;
                                case "gte":
                                    fiterOp = FilterOperator.GreaterThanOrEqual;
                                    break;
                                case "lte":
                                    {
                                        fiterOp = FilterOperator.LessThanOrEqual; // <=
                                    }
                                    break;
                                case "lw":
                                case "l30d":
                                case "lm":
                                case "lq":
                                case "ly":
                                case "tw":
                                case "tm":
                                case "tq":
                                case "ty":
                                    // The relative date ranges pass two bounds as values. The
                                    // value found at the start of the whole search text is the
                                    // lower bound and uses GreaterThan; any later value is the
                                    // upper bound, uses LessThan and forces the "and" join, so the
                                    // filter's own cj is replaced for the final join.
                                    if (searchValue.IndexOf(value) == 0)
                                        fiterOp = FilterOperator.GreaterThan;
                                    else
                                    {
                                        fiterOp = FilterOperator.LessThan;
                                        logic = "and";
                                    }

                                    break;
                                case "bw":
                                    {
                                        // Same rule for "bw" with inclusive bounds: for
                                        // "2020-01-01|^|2020-01-31" the first value gives >= and
                                        // the second gives <= with "and", which makes a closed
                                        // range.
                                        if (searchValue.IndexOf(value) == 0)
                                        {
                                            fiterOp = FilterOperator.GreaterThanOrEqual;
                                        }
                                        else
                                        {
                                            fiterOp = FilterOperator.LessThanOrEqual;
                                            logic = "and";
                                        }
                                    }
                                    break;
                            }

                            // Looks up a public property whose name equals the column exactly; it
                            // must either carry ProjectionAttribute or not carry
                            // NotMappedAttribute, so unmapped properties are only searchable
                            // through a projection path.
                            pInfo = typeof(T).GetProperties().ToList().FirstOrDefault(p => p.Name == field && (
                                    p.GetCustomAttributes(typeof(ProjectionAttribute), true).Any() ||
                                    !p.GetCustomAttributes(typeof(NotMappedAttribute), true).Any()));

                            // Columns that match no property are skipped silently, and pInfo then
                            // stays null for the checks after the loops.
                            if (pInfo != null)
                            {
                                var found = false;

                                // Integer columns need a value that parses as Int32; "blk" with a
                                // non-numeric value becomes a comparison with null.
                                if (pInfo.PropertyType == typeof(int) || pInfo.PropertyType == typeof(int?) || pInfo.PropertyType == typeof(Int16) || pInfo.PropertyType == typeof(Int16?))
                                {
                                    Int32 temp; found = Int32.TryParse(value, out temp);
                                    if (!found && operatorName == "blk")
                                    {
                                        value = null;
                                        found = true;
                                    }
                                }
                                else if (pInfo.PropertyType == typeof(DateTime))
                                {
                                    // For non-nullable dates an empty value skips this column, and
                                    // "blk" compares with null.
                                    if (string.IsNullOrEmpty(value))
                                        continue;
                                    else if (operatorName == "blk")
                                    {
                                        value = null;
                                        found = true;
                                    }
                                    else if (operatorName == "lte" || operatorName == "gt")
                                    {
                                        // For "lte" and "gt" on dates the bound is moved to the
                                        // last second of the given day, so "lte 2020-01-05" keeps
                                        // rows up to 2020-01-05 23:59:59 and "gt 2020-01-05"
                                        // starts after that day. The text is rebuilt with the
                                        // current culture's format and parsed again to set found.
                                        // Text that is not a date skips this column, like an empty
                                        // value.
                                        DateTime newdate1;
                                        if (!DateTime.TryParse(value, out newdate1))
                                            continue;
                                        var addOne = newdate1.AddDays(1);
                                        addOne = addOne.AddSeconds(-1);
                                        value = addOne.ToString();
                                        found = DateTime.TryParse(value, out newdate1);
                                    }
                                    else
                                    {
                                        DateTime temp; found = DateTime.TryParse(value, out temp);
                                    }
                                }
                                else if (pInfo.PropertyType == typeof(DateTime?))
                                {
                                    // Nullable dates follow the same rules as plain dates,
                                    // including the end-of-day shift for "lte" and "gt".
                                    if (string.IsNullOrEmpty(value))
                                        continue;
                                    else if (operatorName == "blk")
                                    {
                                        value = null;
                                        found = true;
                                    }

                                    else if (operatorName == "lte" || operatorName == "gt")
                                    {
                                        DateTime checkvalue;
                                        if (!DateTime.TryParse(value, out checkvalue))
                                            continue;
                                        var addOne = checkvalue.AddDays(1);
                                        addOne = addOne.AddSeconds(-1);
                                        value = addOne.ToString();
                                        found = DateTime.TryParse(value, out checkvalue);
                                    }
                                    else if (string.IsNullOrEmpty(value))
                                    {
                                        value = null;
                                        found = true;
                                    }
                                    else
                                    {
                                        DateTime temp; found = DateTime.TryParse(value, out temp);
                                    }
                                }
                                else if (pInfo.PropertyType == typeof(decimal) || pInfo.PropertyType == typeof(decimal?))
                                {
                                    // Decimal and double columns follow the integer rule: the
                                    // value must parse, or "blk" turns it into a null comparison.
                                    decimal temp; found = decimal.TryParse(value, out temp);
                                    if (!found && operatorName == "blk")
                                    {
                                        value = null;
                                        found = true;
                                    }
                                }
                                else if (pInfo.PropertyType == typeof(double) || pInfo.PropertyType == typeof(double?))
                                {
                                    double temp; found = double.TryParse(value, out temp);
                                    if (!found && operatorName == "blk")
                                    {
                                        value = null;
                                        found = true;
                                    }
                                }
                                else if (pInfo.PropertyType == typeof(bool) || pInfo.PropertyType == typeof(bool?))
                                {
                                    // "yes" and "no" in any case become "true" and "false" before
                                    // parsing, so "Yes" matches true; other text must parse as a
                                    // bool.
                                    switch (value.ToLower())
                                    {
                                        case "yes":
                                            value = "true";
                                            break;
                                        case "no":
                                            value = "false";
                                            break;
                                    }
                                    bool temp; found = bool.TryParse(value, out temp);
                                }
                                else if (pInfo.PropertyType == typeof(byte) || pInfo.PropertyType == typeof(byte?))
                                {
                                    // A "noteq" with an empty value on a byte column is rewritten
                                    // as greater than 0, so it keeps rows whose byte is above
                                    // zero.
                                    if (operatorName == "noteq" && string.IsNullOrEmpty(value))
                                    {
                                        value = "0";
                                        fiterOp = FilterOperator.GreaterThan;
                                        found = true;
                                    }
                                    else
                                    {
                                        byte temp; found = byte.TryParse(value, out temp);
                                    }
                                }
                                else
                                {
                                    // Any other property type, such as string, accepts the value
                                    // text as given.
                                    found = true;
                                }


                                if (found)
                                {
                                    // Contains only makes sense on text, so it is turned into
                                    // Equal for every non-string property.
                                    if (pInfo.PropertyType != typeof(string) && fiterOp == FilterOperator.Contains)
                                    {
                                        fiterOp = FilterOperator.Equal;
                                    }

                                    // The text "null" in any case becomes a real null, so "NULL"
                                    // tests for a missing value.
                                    if (String.Equals(value, "null", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        value = null;
                                    }

                                    // check if field is a projection
                                    var customAttributes = pInfo.GetCustomAttributes(true).Where(w => w.GetType() == typeof(ProjectionAttribute)).FirstOrDefault();
                                    if (customAttributes != null)
                                    {
                                        ProjectionAttribute pAttribute = (ProjectionAttribute)customAttributes;
                                        tempExpression = PredicateBuilder.Make(typeof(T), pAttribute.Path, fiterOp, value).
                                                                ToPredicate<T>();
                                    }
                                    else
                                    {
                                        tempExpression = PredicateBuilder.Make(typeof(T), field, fiterOp, value).
                                                                ToPredicate<T>();
                                    }

                                    // The first piece of the whole search becomes the main
                                    // expression without any join.
                                    if (main_expression == null)
                                    {
                                        main_expression = tempExpression;
                                    }

                                    else if (values.Length > 1 && exp_or == null)
                                    {
                                        exp_or = tempExpression;
                                    }
                                    else if (values.Length > 1)
                                    {
                                        exp_ors.Add(tempExpression);
                                    }

                                    else if (columns.Length > 1)
                                    {
                                        if (logic.ToLower() == "or")
                                            main_expression = main_expression.Or(tempExpression);
                                        else
                                            main_expression = main_expression.And(tempExpression);
                                    }
                                }

                            }
                        }
                    }

                    // Date filters in group 50 or higher are gathered into group_exp instead of
                    // being joined right away. A filter joins the group only when the previous
                    // filter had the same group number. The finished group is then attached to the
                    // main expression using the previous filter's join, and the normal join below
                    // is skipped. The filter that opens a group is only stored, so it does not
                    // reach the main expression on its own, unless it is the first piece found and
                    // so the main expression already; the group then replaces it.
                    if (pInfo != null && (pInfo.PropertyType == typeof(DateTime?) || pInfo.PropertyType == typeof(DateTime)))
                    {
                        // Only groups 50 and above are collected; a date filter with a lower or
                        // missing group is joined normally. Only tempExpression, the last piece
                        // built for the filter, enters the group.
                        if (group >= 50)
                        {
                            if (previous_option != null && group_exp != null)
                            {
                                string previous_logic = previous_option.cj == null ? "or" : previous_option.cj;

                                string previous_gp = previous_option.g;
                                int previous_group = -1;

                                // The previous filter's group text is read with "group" removed,
                                // so "group50" gives 50; a missing group stays at -1 and never
                                // equals a group of 50 or more.
                                if (previous_gp != null)
                                    previous_group = Convert.ToInt32(previous_gp.ToLower().Replace("group", ""));

                                if (previous_group == group)
                                {
                                    // A group opened by the first filter is the main expression
                                    // itself, so the grown group takes its place.
                                    var opened_first = main_expression == group_exp;
                                    // The current filter's own join decides how its piece extends
                                    // the group; for filters A (group50, cj "and") and B (group50,
                                    // cj "or"), B's piece is added to the group with OR.
                                    if (logic.ToLower() == "and")
                                        group_exp = group_exp.And(tempExpression);
                                    else
                                        group_exp = group_exp.Or(tempExpression);

                                    if (opened_first)
                                        main_expression = group_exp;
                                    else if (previous_logic.ToLower() == "and")
                                        main_expression = main_expression.And(group_exp);
                                    else
                                        main_expression = main_expression.Or(group_exp);

                                    // Skips to the next filter, so this filter is not joined again
                                    // by the code below.
                                    continue;
                                }
                                else
                                {
                                    // A different group number starts a new group with this piece
                                    // and drops the old group_exp.
                                    group_exp = tempExpression;
                                    continue;
                                }
                            }
                            else
                            {
                                group_exp = tempExpression;
                                continue;
                            }
                        }
                    }

                    // This filter is joined unless it became the main expression by itself or
                    // added no piece (an unknown field, a value that does not parse). When
                    // there are several values, its pieces are first combined with each other and
                    // then attached as one block; the two bounds of "bw" and of a relative date
                    // range, which force the "and" join, are combined with AND.
                    string[] bounds = { "bw", "lw", "l30d", "lm", "lq", "ly", "tw", "tm", "tq", "ty" };
                    // Joined only when a piece was built and it is not already the main expression
                    // on its own, or when held-back pieces of several values are waiting.
                    if (tempExpression != null && (main_expression != tempExpression || exp_ors.Count != 0 || exp_or != null))
                    {
                        if (logic.ToLower() == "or")
                        {
                            // Two values: "noteq" joins the second with AND, so a value is
                            // excluded only when it differs from both, for example x != a AND x !=
                            // b; other operators join with OR.
                            if (exp_or != null && exp_ors.Count == 0)
                            {
                                if (operatorName == "noteq")
                                {
                                    main_expression = main_expression.And(exp_or);
                                }
                                else
                                {
                                    main_expression = main_expression.Or(exp_or);
                                }
                            }
                            else if (exp_ors.Count > 0)
                            {
                                // Three or more values are first folded into exp_or, with AND for
                                // "noteq" and OR otherwise, and the whole block is then joined to
                                // the main expression with OR.
                                for (int i = 0; i < exp_ors.Count; i++)
                                {
                                    if (operatorName == "noteq")
                                    {
                                        exp_or = exp_or.And((Expression<Func<T, bool>>)exp_ors[i]);
                                    }
                                    else
                                    {
                                        exp_or = exp_or.Or((Expression<Func<T, bool>>)exp_ors[i]);
                                    }
                                }
                                main_expression = main_expression.Or(exp_or);
                            }
                            else
                            {
                                // A single value and a single column: the piece is simply ORed to
                                // the main expression.
                                main_expression = main_expression.Or(tempExpression);
                            }
                        }
                        else
                        {
                            if (exp_or != null && exp_ors.Count == 0)
                            {
                                // Under "and", the two bounds of "bw" and of the relative date
                                // ranges are joined with AND; so for "bw" as a later filter, main
                                // AND (x >= a AND x <= b) results, whatever cj said.
                                if (operatorName == "noteq" || bounds.Contains(operatorName))
                                {
                                    main_expression = main_expression.And(exp_or);
                                }
                                else
                                {
                                    main_expression = main_expression.Or(exp_or);
                                }
                            }
                            else if (exp_ors.Count > 0)
                            {
                                // Three or more values under "and" are folded into one block,
                                // AND-ed for "noteq" and the range operators and OR-ed otherwise,
                                // then joined to the main expression with AND.
                                for (int i = 0; i < exp_ors.Count; i++)
                                {
                                    if (operatorName == "noteq" || bounds.Contains(operatorName))
                                    {
                                        exp_or = exp_or.And((Expression<Func<T, bool>>)exp_ors[i]);
                                    }
                                    else
                                    {
                                        exp_or = exp_or.Or((Expression<Func<T, bool>>)exp_ors[i]);
                                    }
                                }
                                main_expression = main_expression.And(exp_or);
                            }
                            else
                            {
                                main_expression = main_expression.And(tempExpression);
                            }
                        }
                    }
                }
            }

            // No filter produced a usable piece, so the flag decides whether the result matches
            // all rows or no rows.
            if (main_expression == null)
            {
                if (returnTrueOnNothing)
                    return PredicateBuilder.True<T>();
                else
                    return PredicateBuilder.False<T>();
            }

            return main_expression;
        }

        /// <summary>
        /// Handles a single "mode:column:value" string. Mode "exact" gives Equal, "starts" gives
        /// StartsWith, and any other mode gives Contains; for "starts:Name:Jo" the result is Name
        /// starting with "Jo". Only the third part is the value, so text after a further colon is
        /// dropped.
        /// </summary>
        public static Expression<Func<T, bool>> GetPredicateBasedOnSearch<T>(string filter) where T : class
        {
            List<Expression<Func<T, bool>>> predicates = new List<Expression<Func<T, bool>>>();

            var filters = filter.Split(':');
            // Fewer than three parts, or an empty value, means no filter, so the result is True
            // and matches every row.
            if (filters.Length < 3)
            {
                predicates.Add(PredicateBuilder.True<T>());
                return PredicateBuilder.Or<T>(predicates.ToArray());
            }
            string matchMode = filters[0];
            var columnName = filters[1];
            var value = filters[2];

            if (string.IsNullOrEmpty(value))
            {
                predicates.Add(PredicateBuilder.True<T>());
                return PredicateBuilder.Or<T>(predicates.ToArray());
            }
            FilterOperator fiterOp = matchMode == "exact" ? FilterOperator.Equal : matchMode == "starts" ? FilterOperator.StartsWith : FilterOperator.Contains;

            // A column in parentheses, such as "(Name,Code)", searches several properties and ORs
            // their pieces. Names are not trimmed, so "(Name, Code)" looks for " Code", matches no
            // property and skips it.
            if (columnName.StartsWith("("))
            {
                var fields = columnName.Replace("(", "").Replace(")", "").Split(',');
                for (int i = 0; i < fields.Length; i++)
                {
                    var field = fields[i];

                    // Unlike the list overload, this lookup does not check NotMappedAttribute; any
                    // public property with the exact name is used.
                    PropertyInfo pInfo = typeof(T).GetProperties().ToList().FirstOrDefault(p => p.Name == field);

                    if (pInfo != null)
                    {
                        var found = false;

                        // Numeric and date columns are used only when the value parses for their
                        // type, and then compare with Equal; a value like "abc" skips them instead
                        // of failing.
                        if (pInfo.PropertyType == typeof(int) || pInfo.PropertyType == typeof(int?))
                        {
                            Int32 temp; found = Int32.TryParse(value, out temp);
                            if (found)
                                fiterOp = FilterOperator.Equal;
                        }
                        else if (pInfo.PropertyType == typeof(DateTime) || pInfo.PropertyType == typeof(DateTime?))
                        {
                            DateTime temp; found = DateTime.TryParse(value, out temp);
                            if (found)
                                fiterOp = FilterOperator.Equal;
                        }
                        else if (pInfo.PropertyType == typeof(decimal) || pInfo.PropertyType == typeof(decimal?))
                        {
                            decimal temp; found = decimal.TryParse(value, out temp);
                            if (found)
                                fiterOp = FilterOperator.Equal;
                        }
                        else if (pInfo.PropertyType == typeof(double) || pInfo.PropertyType == typeof(double?))
                        {
                            double temp; found = double.TryParse(value, out temp);
                            if (found)
                                fiterOp = FilterOperator.Equal;
                        }
                        else if (pInfo.PropertyType == typeof(byte) || pInfo.PropertyType == typeof(byte?))
                        {
                            byte temp; found = byte.TryParse(value, out temp);
                            if (found)
                                fiterOp = FilterOperator.Equal;
                        }
                        else
                        {
                            // Other types, such as string, keep the operator chosen from the mode.
                            found = true;
                        }

                        if (found)
                        {
                            // check if field is a projection
                            var customAttributes = pInfo.GetCustomAttributes(true).Where(w => w.GetType() == typeof(ProjectionAttribute)).FirstOrDefault();
                            // A projected property is filtered through its Path, as in the list
                            // overload.
                            if (customAttributes != null)
                            {
                                ProjectionAttribute pAttribute = (ProjectionAttribute)customAttributes;
                                predicates.Add(PredicateBuilder.Make(typeof(T), pAttribute.Path, fiterOp, value).ToPredicate<T>());
                            }
                            else
                            {
                                predicates.Add(PredicateBuilder.Make(typeof(T), field, fiterOp, value).ToPredicate<T>());
                            }
                        }
                    }
                }
            }
            else
            {
                // A plain column name is used as given, with no property check and no parsing of
                // the value.
                predicates.Add(PredicateBuilder.Make(typeof(T), columnName, fiterOp, value).ToPredicate<T>());
            }

            // When no listed field accepted the value, the result matches no rows.
            if (predicates.Count() == 0) predicates.Add(PredicateBuilder.False<T>());
            Expression<Func<T, bool>> result = PredicateBuilder.Or<T>(predicates.ToArray());

            return result;
        }
    }
}
