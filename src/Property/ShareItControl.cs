namespace QUARIMEX.ShareIt.Property
{
    using System.Web.UI;
    using System.Xml.Linq;

    using EPiServer.Web.PropertyControls;

    using QUARIMEX.ShareIt.Units;
    using QUARIMEX.ShareIt.Util;

    /// <summary>
    /// The property control
    /// </summary>
    public class ShareItControl : PropertyStringControl
    {
        private ShareItEdit _shareItEditControl;

        /// <summary>
        /// Gets SupportsOnPageEdit
        /// </summary>
        public override bool SupportsOnPageEdit
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets ShareIt
        /// </summary>
        public ShareIt ShareIt
        {
            get
            {
                return this.PropertyData as ShareIt;
            }
        }

        /// <summary>
        /// Creates the edit control.
        /// </summary>
        public override void CreateEditControls()
        {
            // The cast yields null if the control does not derive from ShareItEdit. No edit UI is
            // added in that case.
            this._shareItEditControl = this.Page.LoadControl("~/QUARIMEX.ShareIt/Units/ShareItEdit.ascx") as ShareItEdit;
            if (this._shareItEditControl == null)
                return;

            // Each helper parses the stored XML and rereads the site file on its own, so the file
            // is read several times per load.
            this._shareItEditControl.AllSocialMediaSites = Helper.GetAllSocialMediaSitesThatAreNotActive(this.ToString());
            this._shareItEditControl.ActiveSocialMediaSites = Helper.GetActiveSocialMediaSites(this.ToString());
            this._shareItEditControl.NumberOfIconsToShow = Helper.GetNumberOfIconsToShow(this.ToString());
            this._shareItEditControl.Value = Helper.GetActiveSocialMediaSitesCommaSeparated(this.ToString());
            this._shareItEditControl.PropertyName = this.Name;

            this.Controls.Add(this._shareItEditControl);
        }

        /// <summary>
        /// The apply edit changes. Make sure the controls values gets serialized to the property value.
        /// </summary>
        public override void ApplyEditChanges()
        {
            var xml = new XElement("sites");
            foreach (string socialMediaSite in this._shareItEditControl.Value.Split(','))
            {
                // Splitting "a,b," ends with an empty part; stopping there drops the trailing
                // comma.
                if (string.IsNullOrEmpty(socialMediaSite))
                    break;

                xml.Add(new XElement("sitename", socialMediaSite));
            }

            xml.Add(new XElement("count", this._shareItEditControl.NumberOfIconsToShow));

            // Saved also with no site chosen, so the editor can clear the list.
            SetValue(xml);
        }

        /// <summary>
        /// Creates the default control.
        /// </summary>
        public override void CreateDefaultControls()
        {
            var shareItView = this.Page.LoadControl("~/QUARIMEX.ShareIt/Units/ShareItView.ascx") as ShareItView;
            if (shareItView == null)
                return;

            shareItView.PropertyName = this.Name;
            shareItView.ActiveSocialMediaSites = Helper.GetActiveSocialMediaSites(this.ToString());
            var countAsString = Helper.GetNumberOfIconsToShow(this.ToString());
            var count = 0;
            // TryParse leaves count at 0 for null or non-numeric text, and 0 means show all icons
            // with no show-more link.
            int.TryParse(countAsString, out count);
            shareItView.NumberOfIconsToShow = count;

            this.Controls.Add(shareItView);
        }
    }
}
