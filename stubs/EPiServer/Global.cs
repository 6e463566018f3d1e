// Stand-in for EPiServer CMS: the site-wide services.
using EPiServer.Web;

namespace EPiServer
{
    /// <summary>
    /// The site's services.
    /// </summary>
    public static class Global
    {
        private static readonly UrlRewriteProvider urlRewriteProvider = new UrlRewriteProvider();

        /// <summary>
        /// Gets the provider of friendly URLs.
        /// </summary>
        public static UrlRewriteProvider UrlRewriteProvider
        {
            get
            {
                return urlRewriteProvider;
            }
        }
    }
}
