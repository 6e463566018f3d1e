using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using QUARIMEX.ShareIt.Classes;

namespace QUARIMEX.ShareIt.Units
{
    /// <summary>
    /// Represents the edit mode properties
    /// </summary>
    public class ShareItEdit : EPiServer.UserControlBase
    {
        protected Repeater rptSocialMediaSites;

        protected Repeater rptActiveSocialMediaSites;

        protected HiddenField hdfActiveSocialMediaSites;

        protected TextBox txtIconCount;

        /// <summary>
        /// Gets or sets ActiveSocialMediaSites.
        /// </summary>
        /// <value>
        /// The active social media sites.
        /// </value>
        public List<SocialMediaSite> ActiveSocialMediaSites { get; set; }

        /// <summary>
        /// Gets or sets AllSocialMediaSites.
        /// </summary>
        /// <value>
        /// The all social media sites.
        /// </value>
        public List<SocialMediaSite> AllSocialMediaSites { get; set; }

        /// <summary>
        /// Gets or sets the property to serialize.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets or sets Value.
        /// </summary>
        public string Value
        {
            get
            {
                // The hidden field carries the comma-separated active names that client script
                // keeps in sync. ApplyEditChanges reads it back on save.
                return this.hdfActiveSocialMediaSites.Value;
            }

            set
            {
                this.hdfActiveSocialMediaSites.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the NumberOfIconsToShow
        /// </summary>
        public string NumberOfIconsToShow
        {
            get
            {
                // The count travels as raw text; the view parses it, and non-numeric text ends up
                // as zero.
                return this.txtIconCount.Text;
            }

            set
            {
                this.txtIconCount.Text = value;
            }
        }

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">The event args
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The same "jquery" key as the view keeps one include per page. jQuery UI is loaded
            // after it because it depends on jQuery.
            if (!Page.ClientScript.IsClientScriptIncludeRegistered("jquery"))
                Page.ClientScript.RegisterClientScriptInclude("jquery", "//ajax.googleapis.com/ajax/libs/jquery/1.3.2/jquery.min.js");

            if (!Page.ClientScript.IsClientScriptIncludeRegistered("jqueryui"))
                Page.ClientScript.RegisterClientScriptInclude("jqueryui", "//ajax.googleapis.com/ajax/libs/jqueryui/1.7.2/jquery-ui.min.js");

            // A null list leaves the repeater unbound and empty. The available list excludes
            // active sites, so no site appears in both.
            if (this.AllSocialMediaSites != null)
            {
                this.rptSocialMediaSites.DataSource = this.AllSocialMediaSites;
                this.rptSocialMediaSites.DataBind();
            }

            if (this.ActiveSocialMediaSites != null)
            {
                this.rptActiveSocialMediaSites.DataSource = this.ActiveSocialMediaSites;
                this.rptActiveSocialMediaSites.DataBind();
            }
        }

        /// <summary>
        /// The repeater item data bound event handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void rptSocialMediaSites_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items have no data item, so only Item and
            // AlternatingItem are bound.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var sms = (SocialMediaSite)e.Item.DataItem;
                var lnkSocialMediaSite = (HyperLink)e.Item.FindControl("lnkSocialMediaSite");

                // BindData ignores a null site, which occurs for stored names missing from the
                // site file.
                this.BindData(lnkSocialMediaSite, sms);
            }
        }

        /// <summary>
        /// The repeater item data bound event handler.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void rptActiveSocialMediaSites_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var sms = (SocialMediaSite)e.Item.DataItem;
                var lnkSocialMediaSite = (HyperLink)e.Item.FindControl("lnkSocialMediaSite");

                this.BindData(lnkSocialMediaSite, sms);
            }
        }

        /// <summary>
        /// The bind data.
        /// </summary>
        /// <param name="lnkSocialMediaSite">
        /// The lnk social media site.
        /// </param>
        /// <param name="socialMediaSite">
        /// The social media site.
        /// </param>
        private void BindData(HyperLink lnkSocialMediaSite, SocialMediaSite socialMediaSite)
        {
            // FindControl returns null if the template lacks lnkSocialMediaSite, and that item is
            // then left unbound.
            if (socialMediaSite == null || lnkSocialMediaSite == null)
                return;

            lnkSocialMediaSite.CssClass = socialMediaSite.CssClass;
            lnkSocialMediaSite.ToolTip = socialMediaSite.Name;
            lnkSocialMediaSite.Text = socialMediaSite.Name;
        }
    }
}
