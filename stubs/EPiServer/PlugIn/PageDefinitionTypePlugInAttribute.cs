// Stand-in for EPiServer CMS: marks a class as a property type that editors can pick.
using System;

namespace EPiServer.PlugIn
{
    /// <summary>
    /// Marks a property type for the CMS to find.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PageDefinitionTypePlugInAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the name that editors see.
        /// </summary>
        public string DisplayName { get; set; }
    }
}
