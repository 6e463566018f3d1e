// Stand-in for EPiServer CMS: the control that renders and edits a property.
namespace EPiServer.Core
{
    /// <summary>
    /// The control that a property hands to the host page.
    /// </summary>
    public interface IPropertyControl
    {
        /// <summary>
        /// Gets or sets the property that the control shows and edits.
        /// </summary>
        PropertyLongString PropertyData { get; set; }

        /// <summary>
        /// Creates the controls of the edit screen.
        /// </summary>
        void CreateEditControls();

        /// <summary>
        /// Writes what the editor entered into the property.
        /// </summary>
        void ApplyEditChanges();

        /// <summary>
        /// Creates the controls that visitors see.
        /// </summary>
        void CreateDefaultControls();
    }
}
