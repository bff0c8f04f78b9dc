using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace WelsaDex
{
    public static class StringUtils
    {
        /// <summary>
        /// Sorted numbers with consecutive runs joined, e.g. 1, 2, 3, 7 gives "1-3, 7".
        /// </summary>
        public static string GetIntegerRanges(IEnumerable<int> numbers)
        {
            var ranges = new List<string>();
            var sorted = numbers.Distinct().OrderBy(n => n).ToArray();
            for (int start = 0, end; start < sorted.Length; start = end + 1)
            {
                for (end = start; end + 1 < sorted.Length && sorted[end + 1] == sorted[end] + 1; end++) ;
                ranges.Add(start == end ? sorted[start].ToString() : sorted[start] + "-" + sorted[end]);
            }

            return string.Join(", ", ranges);
        }

        /// <summary>
        /// Name of the member in the lambda body, e.g. "Credentials" for t => t.Credentials.
        /// </summary>
        public static string GetVariableName<TObj, TProp>(Expression<Func<TObj, TProp>> expression)
        {
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
