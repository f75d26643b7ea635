/*
 * Splits Pascal or camel case into words by putting a space before each capital that starts a
 * word.
 */
using System.Linq;

namespace braneTra.Common
{
    internal static class StringHelper
    {
        public static string ToTitleSpace(this string str)
        {
            // A capital after a lowercase letter or before one gets a space, so "XMLFileName"
            // becomes "XML File Name".
            return string.Join(string.Empty, str
                .Select((x, i) => char.IsUpper(x) && i > 0 && (char.IsLower(str[i - 1]) || (i < str.Count() - 1 && char.IsLower(str[i + 1]))) ? " " + x : x.ToString()));
        }
    }
}
