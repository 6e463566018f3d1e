// Stand-in for EPiServer CMS: the base of the controls that render and edit text properties.
using System.Web.UI;
using EPiServer.Core;

namespace EPiServer.Web.PropertyControls
{
    /// <summary>
    /// The control of a text property.
    /// </summary>
    public class PropertyStringControl : Control, IPropertyControl
    {
        /// <summary>
        /// Gets or sets the property that the control shows and edits.
        /// </summary>
        public PropertyLongString PropertyData { get; set; }

        /// <summary>
        /// Gets the property's name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.PropertyData.Name;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the property can be edited on the page itself.
        /// </summary>
        public virtual bool SupportsOnPageEdit
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Creates the controls of the edit screen.
        /// </summary>
        public virtual void CreateEditControls()
        {
        }

        /// <summary>
        /// Writes what the editor entered into the property.
        /// </summary>
        public virtual void ApplyEditChanges()
        {
        }

        /// <summary>
        /// Creates the controls that visitors see.
        /// </summary>
        public virtual void CreateDefaultControls()
        {
        }

        /// <summary>
        /// Returns the property's stored text.
        /// </summary>
        public override string ToString()
        {
            return this.PropertyData.ToString();
        }

        /// <summary>
        /// Sets the property's value.
        /// </summary>
        protected void SetValue(object value)
        {
            this.PropertyData.Value = value;
        }
    }
}
