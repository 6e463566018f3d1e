// Stand-in for EPiServer CMS: a URL that the friendly URL provider rewrites in place.
namespace EPiServer
{
    /// <summary>
    /// A URL being built.
    /// </summary>
    public class UrlBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UrlBuilder"/> class.
        /// </summary>
        public UrlBuilder(string url)
        {
            this.Url = url;
        }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        internal string Url { get; set; }

        /// <summary>
        /// Returns the URL.
        /// </summary>
        public override string ToString()
        {
            return this.Url;
        }
    }
}
