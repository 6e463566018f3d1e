// Stand-in for EPiServer CMS: the base of the site's pages, which holds the page being shown.
using System.Web.UI;
using EPiServer.Core;

namespace EPiServer
{
    /// <summary>
    /// A page of the site's templates.
    /// </summary>
    public class PageBase : Page
    {
        /// <summary>
        /// Gets or sets the page being shown.
        /// </summary>
        public PageData CurrentPage { get; set; }
    }
}
