/*
 * Defines a long-string page property type, registered under the display name ShareIt, whose edit
 * and view rendering is done by ShareItControl.
 */
using System;
using EPiServer.Core;
using EPiServer.PlugIn;

namespace QUARIMEX.ShareIt.Property
{
    /// <summary>
    /// The share it property.
    /// </summary>
    [Serializable]
    [PageDefinitionTypePlugIn(DisplayName = "ShareIt")]
    public class ShareIt : PropertyLongString
    {
        public override EPiServer.Core.IPropertyControl CreatePropertyControl()
        {
            // Each call returns a new control instance.
            return new ShareItControl();
        }
    }
}
