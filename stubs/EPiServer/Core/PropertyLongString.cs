// Stand-in for EPiServer CMS: a property that stores its value as text.
namespace EPiServer.Core
{
    /// <summary>
    /// A property of a page, stored as a long string.
    /// </summary>
    public class PropertyLongString
    {
        private string longString;

        /// <summary>
        /// Gets or sets the property's name on the page.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the stored text; a value that is set is kept as its text.
        /// </summary>
        public object Value
        {
            get
            {
                return this.longString;
            }

            set
            {
                this.longString = value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// Creates the control that renders and edits the property.
        /// </summary>
        public virtual IPropertyControl CreatePropertyControl()
        {
            return null;
        }

        /// <summary>
        /// Returns the stored text, empty when nothing is stored.
        /// </summary>
        public override string ToString()
        {
            return this.longString ?? string.Empty;
        }
    }
}
