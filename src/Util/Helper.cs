using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using EPiServer;
using EPiServer.Core;
using EPiServer.Core.Html;
using EPiServer.Web;
using QUARIMEX.ShareIt.Classes;

namespace QUARIMEX.ShareIt.Util
{
    /// <summary>
    /// Helper utility class
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Gets all social media sites.
        /// </summary>
        /// <returns>
        /// List of <see cref="SocialMediaSite"/>
        /// </returns>
        public static List<SocialMediaSite> GetAllSocialMediaSites()
        {
            var socialMediaSites = new List<SocialMediaSite>();
            // The site list is reread from disk on every call. A missing file or bad XML throws to
            // the caller.
            using (StreamReader reader = File.OpenText(HttpContext.Current.Server.MapPath("~/QUARIMEX.ShareIt/Xml/socialmediasites.xml")))
            {
                var xDoc = XElement.Load(reader);
                foreach (var x in xDoc.Elements("site"))
                {
                    // The string casts give null for a missing child element instead of throwing.
                    socialMediaSites.Add(new SocialMediaSite((string)x.Element("name"), (string)x.Element("url"), (string)x.Element("cssclass")));
                }
            }

            return socialMediaSites;
        }

        /// <summary>
        /// The get active social media sites.
        /// </summary>
        /// <param name="xmlData">
        /// The xml data that should be used.
        /// </param>
        /// <returns>
        /// List of social media sites
        /// </returns>
        public static List<SocialMediaSite> GetActiveSocialMediaSites(string xmlData)
        {
            // Null is returned, not an empty list, when there is no data; views treat null as
            // nothing to show.
            if (string.IsNullOrEmpty(xmlData))
                return null;

            var xDoc = XDocument.Parse(xmlData);
            if (xDoc.Element("sites") == null || xDoc.Descendants("sitename") == null)
                return null;

            var sitenames = xDoc.Descendants("sitename").Select(siteName => (string)siteName);
            var socialMediaSites = new List<SocialMediaSite>();
            var allSites = GetAllSocialMediaSites();
            foreach (var siteName in sitenames)
            {
                // Reading stops at the first empty sitename rather than skipping it, so any later
                // names are ignored.
                if (string.IsNullOrEmpty(siteName))
                    break;

                // A stored name with no match in the site file adds a null entry, so callers must
                // tolerate nulls in the list.
                socialMediaSites.Add(allSites.Where(s => s.Name == siteName).FirstOrDefault());
            }

            return socialMediaSites;
        }

        /// <summary>
        /// The get all social media sites that are not active.
        /// </summary>
        /// <param name="xmlData">
        /// The xml data.
        /// </param>
        /// <returns>
        /// A list of <see cref="SocialMediaSite"/>
        /// </returns>
        public static List<SocialMediaSite> GetAllSocialMediaSitesThatAreNotActive(string xmlData)
        {
            var allSocialMediaSites = GetAllSocialMediaSites();
            var activeSites = GetActiveSocialMediaSites(xmlData);

            // With no stored XML, every site counts as not active.
            var socialMediaSitesThatIsNotActive = allSocialMediaSites;
            if (activeSites != null)
                socialMediaSitesThatIsNotActive = allSocialMediaSites.Except(activeSites).ToList();

            return socialMediaSitesThatIsNotActive;
        }

        public static string GetActiveSocialMediaSitesCommaSeparated(string xmlData)
        {
            var socialMediaSites = GetActiveSocialMediaSites(xmlData);
            if (socialMediaSites == null)
                return string.Empty;

            var siteNames = string.Empty;
            // Null entries, for stored names missing from the site file, are left out.
            foreach (var sms in socialMediaSites.Where(s => s != null))
                siteNames += string.Format("{0},", sms.Name);

            return siteNames;
        }

        public static string GetNumberOfIconsToShow(string xmlData)
        {
            if (string.IsNullOrEmpty(xmlData))
                return null;

            var xDoc = XDocument.Parse(xmlData);
            if (xDoc.Element("sites") == null || xDoc.Descendants("count") == null)
                return null;

            var counts = xDoc.Descendants("count").Select(count => (string)count);
            // The first count element wins, null when there is none; the value stays a string and
            // is parsed by the caller.
            return counts.FirstOrDefault();
        }

        /// <summary>
        /// Builds the url.
        /// </summary>
        /// <param name="socialMediaSiteUrl">
        /// The social media site URL.
        /// </param>
        /// <param name="page">
        /// The page.
        /// </param>
        /// <returns>
        /// The URL for the current page
        /// </returns>
        public static string BuildUrl(string socialMediaSiteUrl, PageData page)
        {
            var url = GetExternalUrl(page);
            // The intro is stripped of HTML and passed with a limit of 100 to the indexer. A
            // missing MainIntro becomes empty text instead of null.
            var mainIntroAsText = TextIndexer.StripHtml((page["MainIntro"] as string) ?? string.Empty, 100);
            return HttpUtility.UrlPathEncode(string.Format(socialMediaSiteUrl, Uri.EscapeDataString(url), Uri.EscapeDataString(page.PageName), Uri.EscapeDataString(mainIntroAsText)));
        }

        /// <summary>
        /// The get external url.
        /// </summary>
        /// <param name="pageData">
        /// The page data.
        /// </param>
        /// <returns>
        /// The page link with FURL or the out of the box mapping
        /// </returns>
        private static string GetExternalUrl(PageData pageData)
        {
            var result = string.Empty;

            if (pageData != null && pageData.PageLink != null)
            {
                var urlBuilder = new UrlBuilder(HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + HttpContext.Current.Request.ApplicationPath.TrimEnd(new[] { '/' }) + pageData.LinkURL);

                if (UrlRewriteProvider.IsFurlEnabled)
                {
                    var queryString = HttpUtility.ParseQueryString(HttpContext.Current.Request.Url.Query);
                    // id and epslanguage are dropped from the current request's query, and any
                    // other parameters are appended to the friendly URL.
                    queryString.Remove("id");
                    queryString.Remove("epslanguage");

                    Global.UrlRewriteProvider.ConvertToExternal(urlBuilder, null, System.Text.Encoding.UTF8);
                    result = urlBuilder.ToString();

                    if (queryString.Count > 0)
                        result = result + "?" + EPiServer.UriSupport.BuildQueryString(queryString);
                }
                else
                {
                    result = urlBuilder.ToString();
                }
            }

            return result;
        }
    }
}
