// Stand-in for EPiServer CMS: URL helpers.
using System.Collections.Specialized;
using System.Linq;
using System.Web;

namespace EPiServer
{
    /// <summary>
    /// URL helpers.
    /// </summary>
    public static class UriSupport
    {
        /// <summary>
        /// Builds a query string, a=1&amp;b=2, with keys and values URL-encoded.
        /// </summary>
        public static string BuildQueryString(NameValueCollection queryString)
        {
            return string.Join("&", queryString.AllKeys.Select(key => HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(queryString[key])));
        }
    }
}
