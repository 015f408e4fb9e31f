// Stand-in for Telerik.Web.Mvc's grid extensions (no registry serves the real package); written
// from what HomeController, SetupController and GridActionAttribute call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;

namespace Telerik.Web.Mvc.Extensions
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// Filters ("Prop~eq~'text'~and~Prop2~gt~2"; eq, ne, lt, le, gt, ge), sorts by the group
        /// and then the order fields ("Prop-asc~Prop2-desc") and takes page (from 1) of pageSize
        /// rows; a pageSize of 0 takes them all. Total counts the filtered rows.
        /// </summary>
        public static GridModel ToGridModel(this IQueryable source, int page, int pageSize, string orderBy, string groupBy, string filter)
        {
            IEnumerable<object> rows = source.Cast<object>();
            foreach (string condition in Split(filter, "~and~"))
            {
                string[] parts = condition.Split(new[] { '~' }, 3);
                rows = rows.Where(row => Matches(parts[1], Compare(row, parts[0], parts[2]))).ToList();
            }
            IOrderedEnumerable<object> ordered = null;
            foreach (string order in Split(groupBy, "~").Concat(Split(orderBy, "~")))
            {
                string[] parts = order.Split('-');
                bool descending = parts.Length > 1 && parts[1] == "desc";
                Func<object, object> key = row => Value(row, parts[0]);
                ordered = ordered == null
                    ? (descending ? rows.OrderByDescending(key) : rows.OrderBy(key))
                    : (descending ? ordered.ThenByDescending(key) : ordered.ThenBy(key));
            }
            List<object> all = (ordered ?? rows).ToList();
            IEnumerable<object> pageRows = pageSize > 0 ? all.Skip((Math.Max(page, 1) - 1) * pageSize).Take(pageSize) : all;
            return new GridModel { Data = pageRows.ToList(), Total = all.Count };
        }

        private static IEnumerable<string> Split(string text, string separator)
        {
            return (text ?? string.Empty).Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static object Value(object row, string property)
        {
            return row.GetType().GetProperty(property).GetValue(row, null);
        }

        private static int Compare(object row, string property, string literal)
        {
            Type type = row.GetType().GetProperty(property).PropertyType;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (literal.Length > 1 && literal.StartsWith("'") && literal.EndsWith("'"))
            {
                literal = literal.Substring(1, literal.Length - 2).Replace("''", "'");
            }
            object value = type.IsEnum ? Enum.Parse(type, literal, true) : Convert.ChangeType(literal, type, CultureInfo.InvariantCulture);
            return Comparer.Default.Compare(Value(row, property), value);
        }

        private static bool Matches(string op, int comparison)
        {
            switch (op)
            {
                case "eq": return comparison == 0;
                case "ne": return comparison != 0;
                case "lt": return comparison < 0;
                case "le": return comparison <= 0;
                case "gt": return comparison > 0;
                case "ge": return comparison >= 0;
                // This stub knows only these six operators and joins conditions only with ~and~.
                // Telerik's own grid filter also has string operators such as contains and
                // startswith, and ~or~.
                default: throw new NotSupportedException("Filter operator " + op);
            }
        }
    }

    public static class GridControllerExtensions
    {
        /// <summary>
        /// The grid values the request carries (page, size, orderBy, groupBy, filter).
        /// </summary>
        public static RouteValueDictionary GridRouteValues(this Controller controller)
        {
            var values = new RouteValueDictionary();
            foreach (string key in new[] { "page", "size", "orderBy", "groupBy", "filter" })
            {
                if (controller.Request[key] != null)
                {
                    values.Add(key, controller.Request[key]);
                }
            }
            return values;
        }
    }
}
