namespace QUARIMEX.ShareIt.Classes
{
    using System;

    /// <summary>
    /// The social media site.
    /// </summary>
    public class SocialMediaSite
    {
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets Url.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the CssClass.
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// The constructor.
        /// </summary>
        public SocialMediaSite()
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="name">
        /// The social media site name.
        /// </param>
        /// <param name="url">
        /// The social media site URL.
        /// </param>
        /// <param name="cssclass">
        /// The CSS class of the site.
        /// </param>
        public SocialMediaSite(string name, string url, string cssclass)
        {
            this.Name = name;
            this.Url = url;
            this.CssClass = cssclass;
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        public override bool Equals(object obj)
        {
            var objAsSocialMediaSite = obj as SocialMediaSite;
            if (objAsSocialMediaSite == null) 
                return false;

            // Equality uses Name only, so URL and CssClass are ignored by Except and any other
            // comparison. A null Name throws here.
            return objAsSocialMediaSite.Name.Equals(this.Name);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current System.Object.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses Name to stay consistent with Equals. A null Name throws here.
            return this.Name.GetHashCode();
        }
    }
}
