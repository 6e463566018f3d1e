/*
 * Tests the ShareIt property end to end through the example site, acting as an editor and then as
 * a visitor. Most tests first call ExampleSite.Save with a site list and an icon count, then parse
 * the edit screen or the view with Sites and Links. All tests share the one running site and its
 * stored property, so each of those tests saves the state it checks.
 */
using System;
using System.Linq;
using System.Web;
using QUARIMEX.ShareIt.Util;
using Xunit;

namespace QUARIMEX.ShareIt.Tests
{
    /// <summary>
    /// What the ShareIt property does, run through the example site as an editor and a visitor use it.
    /// </summary>
    public class ShareItTests
    {
        /// <summary>
        /// The test page's expected intro in plain text. The view test takes its first 100
        /// characters as the summary, so it must stay at least 100 characters long or Substring
        /// throws.
        /// </summary>
        private const string Intro = "Our spring range is in: garden tools, seeds and plants, with open days at every store through April and May.";

        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own ExampleSite,
        /// HttpClient and session.
        /// </summary>
        private readonly ExampleSite site = new ExampleSite();

        [Fact]
        public void NothingStored_EditOffersEverySiteOfTheFile_ViewShowsNoList()
        {
            var edit = this.site.Get("/Default.aspx?mode=edit");

            // The available list follows the order of the site file.
            Assert.Equal(new[] { "Facebook", "Twitter", "LinkedIn", "Reddit", "Email" }, ExampleSite.Sites(edit, "shareit-available"));
            Assert.Empty(ExampleSite.Sites(edit, "shareit-active"));
            Assert.DoesNotContain("<ul>", this.site.Get("/Default.aspx"));
        }

        [Fact]
        public void Save_EditListsChosenSitesInOrder_ViewSharesThemInOrder()
        {
            // The stored form is a list of names, each followed by a comma; the hidden field
            // echoes it back unchanged.
            var edit = this.site.Save("LinkedIn,Facebook,", "2");

            Assert.Equal(new[] { "LinkedIn", "Facebook" }, ExampleSite.Sites(edit, "shareit-active"));
            Assert.Equal(new[] { "Twitter", "Reddit", "Email" }, ExampleSite.Sites(edit, "shareit-available"));
            Assert.Contains("value=\"LinkedIn,Facebook,\"", edit);
            Assert.Matches("value=\"2\"[^>]*txtIconCount", edit);
            Assert.Equal(new[] { "LinkedIn", "Facebook" }, ExampleSite.Links(this.site.Get("/Default.aspx")).Select(m => m.Groups["name"].Value));
        }

        [Fact]
        public void Save_NoSiteChosen_ClearsTheSites()
        {
            this.site.Save("Twitter,", "3");
            // An empty list clears the chosen sites, so all five names return to the available
            // list.
            var edit = this.site.Save(string.Empty, "5");

            Assert.Empty(ExampleSite.Sites(edit, "shareit-active"));
            Assert.Equal(5, ExampleSite.Sites(edit, "shareit-available").Count);
            Assert.Matches("value=\"5\"[^>]*txtIconCount", edit);
            Assert.Empty(ExampleSite.Links(this.site.Get("/Default.aspx")));
        }

        [Fact]
        public void StoredNameMissingFromTheFile_EditOpens_ViewRendersNothingForIt()
        {
            // Gone is not in the site file, so the edit screen drops it and rewrites the hidden
            // value to Facebook, alone.
            var edit = this.site.Save("Facebook,Gone,", "0");

            Assert.Equal(new[] { "Facebook" }, ExampleSite.Sites(edit, "shareit-active"));
            Assert.Contains("value=\"Facebook,\"", edit);
            Assert.Equal(new[] { "Facebook" }, ExampleSite.Links(this.site.Get("/Default.aspx")).Select(m => m.Groups["name"].Value));
        }

        [Fact]
        public void View_LinkSharesThePagesAddressNameAndPlainIntro()
        {
            this.site.Save("LinkedIn,", "0");
            var view = this.site.Get("/Default.aspx");
            var link = ExampleSite.Links(view).Single();

            var expected = string.Format("https://www.linkedin.com/shareArticle?mini=true&url={0}&title={1}&summary={2}", this.site.Address + "/Default.aspx", "Spring news", Intro.Substring(0, 100));
            // The href is HTML-encoded and URL-escaped, so both are undone before comparing;
            // Spring news is the page's name.
            Assert.Equal(expected, Uri.UnescapeDataString(HttpUtility.HtmlDecode(link.Groups["href"].Value)));
            Assert.Equal("linkedin", link.Groups["css"].Value);
            Assert.Equal("Share on LinkedIn", link.Groups["title"].Value);
            Assert.Equal("_blank", link.Groups["target"].Value);
            // With a count of 0 there is no Show more link.
            Assert.DoesNotContain("showmore", view);
        }

        [Fact]
        public void ShowMore_CountHidesTheSitesPastIt()
        {
            this.site.Save("Facebook,Twitter,LinkedIn,", "1");
            var view = this.site.Get("/Default.aspx");

            // With a count of 1, the first link shows and the two after it carry class hidden;
            // Success of the optional group tells which.
            Assert.Equal(new[] { false, true, true }, ExampleSite.Links(view).Select(m => m.Groups["hidden"].Success));
            Assert.Matches("li\\.hidden \\{ display: none; \\}", view);
            // Newlines are removed so that .* can span the whole list markup.
            Assert.Matches("<div id=\"ShareIt\"[^>]*>\\s*<ul>.*</ul>\\s*<a [^>]*class=\"showmore\"[^>]*>Show more</a>", view.Replace("\n", string.Empty));
            Assert.Contains("$('#ShareIt> .showmore').click(", view);
        }

        [Fact]
        public void ShowMore_CountNotANumber_ShowsAllWithNoLink()
        {
            // A count that is not a number leaves every link shown.
            this.site.Save("Facebook,Twitter,", "many");
            var view = this.site.Get("/Default.aspx");

            Assert.Equal(new[] { false, false }, ExampleSite.Links(view).Select(m => m.Groups["hidden"].Success));
            Assert.DoesNotContain("showmore", view);
            Assert.Null(Helper.GetNumberOfIconsToShow("<sites><sitename>Facebook</sitename></sites>"));
        }

        [Fact]
        public void FriendlyUrl_SharedAddressKeepsTheQueryLessIdAndLanguage()
        {
            this.site.Save("Twitter,", "0");
            var link = ExampleSite.Links(this.site.Get("/Default.aspx?id=3&epslanguage=sv&campaign=spring")).Single();

            // The shared address keeps campaign but loses id and epslanguage, as the friendly URL
            // provider removes them.
            Assert.StartsWith("https://twitter.com/intent/tweet?url=" + this.site.Address + "/Default.aspx?campaign=spring&text=", Uri.UnescapeDataString(HttpUtility.HtmlDecode(link.Groups["href"].Value)));
        }
    }
}
