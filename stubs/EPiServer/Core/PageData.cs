// Stand-in for EPiServer CMS: the page being shown, with its name, link and properties.
using System.Collections.Generic;

namespace EPiServer.Core
{
    /// <summary>
    /// A page of the site.
    /// </summary>
    public class PageData
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Gets or sets the page's name.
        /// </summary>
        public string PageName { get; set; }

        /// <summary>
        /// Gets or sets the reference to the page.
        /// </summary>
        public PageReference PageLink { get; set; }

        /// <summary>
        /// Gets or sets the page's internal link, such as /Default.aspx?id=3.
        /// </summary>
        public string LinkURL { get; set; }

        /// <summary>
        /// Gets or sets a property's value by its name; null when the page lacks it.
        /// </summary>
        public object this[string name]
        {
            get
            {
                object value;
                return this.properties.TryGetValue(name, out value) ? value : null;
            }

            set
            {
                this.properties[name] = value;
            }
        }
    }
}
