// Stand-in for EPiServer CMS: the reference to a page by its id.
namespace EPiServer.Core
{
    /// <summary>
    /// The reference to a page.
    /// </summary>
    public class PageReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageReference"/> class.
        /// </summary>
        public PageReference(int pageId)
        {
            this.ID = pageId;
        }

        /// <summary>
        /// Gets the page's id.
        /// </summary>
        public int ID { get; private set; }
    }
}
