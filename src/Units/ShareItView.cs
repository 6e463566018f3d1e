using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using QUARIMEX.ShareIt.Classes;
using QUARIMEX.ShareIt.Util;

namespace QUARIMEX.ShareIt.Units
{
    /// <summary>
    /// The ShareItView
    /// </summary>
    public class ShareItView : EPiServer.UserControlBase
    {
        protected Repeater rptSocialMediaSites;

        protected HyperLink lnkShowMore;

        /// <summary>
        /// Gets or sets ActiveSocialMediaSites.
        /// </summary>
        /// <value>
        /// The Active social media sites.
        /// </value>
        public List<SocialMediaSite> ActiveSocialMediaSites { get; set; }

        /// <summary>
        /// Gets or sets NumberOfIconsToShow.
        /// </summary>
        public int NumberOfIconsToShow { get; set; }

        /// <summary>
        /// Gets or sets PropertyName.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Null means the stored property held no XML or no sites element, so nothing is bound
            // and the link keeps its markup default.
            if (ActiveSocialMediaSites == null)
                return;

            // The show-more script and link are only needed when some icons start hidden, and
            // icons are hidden only when the count is positive and below the number of sites.
            if (NumberOfIconsToShow > 0 && ActiveSocialMediaSites.Count > NumberOfIconsToShow)
                AddShareItClientScripts();

            if (NumberOfIconsToShow > 0 && ActiveSocialMediaSites.Count > NumberOfIconsToShow)
            {
                this.lnkShowMore.Visible = true;
                this.lnkShowMore.Text = Translate("/shareit/showmore");
                this.lnkShowMore.CssClass = "showmore";
                this.lnkShowMore.NavigateUrl = "#";
            }

            this.rptSocialMediaSites.DataSource = ActiveSocialMediaSites;
            this.rptSocialMediaSites.DataBind();
        }

        /// <summary>
        /// The get social media site markup.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <param name="index">
        /// The item index.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        protected string GetSocialMediaSiteMarkup(object item, int index)
        {
            // The active list can contain null entries for names absent from the site file; those
            // render as empty strings.
            var socialMediaSite = item as SocialMediaSite;
            if (socialMediaSite == null)
                return string.Empty;

            var hiddenClass = string.Empty;
            // The index is zero-based, so with NumberOfIconsToShow 3 the items at index 3 and up
            // (the fourth onward) get the hidden class. A count of zero or less hides nothing.
            if (NumberOfIconsToShow > 0 && (index + 1) > NumberOfIconsToShow)
                hiddenClass = "class=\"hidden\"";

            var shareOnTitle = string.Format("{0} {1}", Translate("/shareit/shareon"), socialMediaSite.Name);
            // Only the share URL is attribute-encoded. CssClass, the title text and Name are
            // written into the markup as they are.
            return string.Format("<li {4}><a href=\"{0}\" class=\"{1}\" title=\"{2}\" target=\"_blank\">{3}</a></li>", HttpUtility.HtmlAttributeEncode(Helper.BuildUrl(socialMediaSite.Url, this.CurrentPage)), socialMediaSite.CssClass, shareOnTitle, socialMediaSite.Name, hiddenClass);
        }

        /// <summary>
        /// The add ShareIt client scripts.
        /// </summary>
        private void AddShareItClientScripts()
        {
            // Checking the shared "jquery" key lets this control and the edit control register
            // jQuery once per page.
            if (!Page.ClientScript.IsClientScriptIncludeRegistered("jquery"))
                Page.ClientScript.RegisterClientScriptInclude("jquery", "//ajax.googleapis.com/ajax/libs/jquery/1.3.2/jquery.min.js");

            if (!Page.ClientScript.IsClientScriptBlockRegistered(typeof(ShareItView), "shareit" + this.PropertyName))
                Page.ClientScript.RegisterClientScriptBlock(typeof(ShareItView), "shareit" + this.PropertyName, "$(function() {$('#" + this.PropertyName + "> .showmore').click(function() {$('#" + this.PropertyName + " li.hidden').removeClass('hidden');$(this).hide();return false;});});", true);
        }
    }
}
