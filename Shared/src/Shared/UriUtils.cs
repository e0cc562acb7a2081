using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Shared
{
    public static class UriUtils
    {
        /// <summary>
        /// The classes [?|&amp;] and [^?|^&amp;] treat '|' as a literal character. A key made of
        /// word characters and dots is captured, and its value runs up to the next '?', '&amp;',
        /// '|' or '^'.
        /// </summary>
        static readonly Regex _regex = new Regex(@"[?|&]([\w\.]+)=([^?|^&]+)");

        /// <summary>
        /// For example, "x?a=1&amp;b.c=2" yields a=1 and b.c=2. A repeated key makes Dictionary.Add
        /// throw, and a string with no matches returns an empty dictionary.
        /// </summary>
        public static IReadOnlyDictionary<string, string> ParseQueryString(string uri)
        {
            var match = _regex.Match(uri);
            var parameters = new Dictionary<string, string>();
            while (match.Success)
            {
                parameters.Add(match.Groups[1].Value, match.Groups[2].Value);
                match = match.NextMatch();
            }
            return parameters;
        }
    }
}
