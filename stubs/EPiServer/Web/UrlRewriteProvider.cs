// Stand-in for EPiServer CMS: friendly URLs. Here the friendly form of an internal link is the link
// with the page id and language taken out of its query.
using System;
using System.Configuration;
using System.Text;
using System.Web;

namespace EPiServer.Web
{
    /// <summary>
    /// Turns internal links into friendly ones.
    /// </summary>
    public class UrlRewriteProvider
    {
        /// <summary>
        /// Gets a value indicating whether friendly URLs are on: the appSetting EnableFriendlyUrls in web.config.
        /// </summary>
        public static bool IsFurlEnabled
        {
            get
            {
                return string.Equals(ConfigurationManager.AppSettings["EnableFriendlyUrls"], "true", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Turns the internal link in url into its friendly form.
        /// </summary>
        public virtual bool ConvertToExternal(UrlBuilder url, object internalObject, Encoding toEncoding)
        {
            var parts = url.ToString().Split(new[] { '?' }, 2);
            var query = HttpUtility.ParseQueryString(parts.Length > 1 ? parts[1] : string.Empty, toEncoding);
            query.Remove("id");
            query.Remove("epslanguage");
            url.Url = query.Count > 0 ? parts[0] + "?" + UriSupport.BuildQueryString(query) : parts[0];
            return true;
        }
    }
}
