using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;

namespace QUARIMEX.ShareIt.Tests
{
    /// <summary>
    /// A visitor or editor of the example site that tests/run serves on $PORT, with a session of its own.
    /// </summary>
    public class ExampleSite
    {
        private readonly HttpClient client;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExampleSite"/> class.
        /// </summary>
        public ExampleSite()
        {
            this.Address = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080");
            this.client = new HttpClient { BaseAddress = new Uri(this.Address) };
        }

        /// <summary>
        /// Gets the site's address, with no slash at the end.
        /// </summary>
        public string Address { get; private set; }

        /// <summary>
        /// Gets a page of the site; fails unless it answers 200.
        /// </summary>
        public string Get(string path)
        {
            var response = this.client.GetAsync(path).Result;
            var html = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException(path + ": " + (int)response.StatusCode + "\n" + html);

            return html;
        }

        /// <summary>
        /// Saves the edit screen with the hidden field and the count box set as given; returns the page it leads to.
        /// </summary>
        public string Save(string sites, string count)
        {
            var edit = this.Get("/Default.aspx?mode=edit");
            var form = Regex.Matches(edit, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => HttpUtility.HtmlDecode(m.Groups[2].Value));
            form[Regex.Match(edit, "name=\"([^\"]*hdfActiveSocialMediaSites)\"").Groups[1].Value] = sites;
            form[Regex.Match(edit, "name=\"([^\"]*txtIconCount)\"").Groups[1].Value] = count;
            form["btnSave"] = "Save";
            var response = this.client.PostAsync("/Default.aspx?mode=edit", new FormUrlEncodedContent(form)).Result;
            return response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Returns the site names linked in the edit screen's list of the given class; a stored name that the site file lacks has an empty link.
        /// </summary>
        public static List<string> Sites(string html, string listClass)
        {
            var list = Regex.Match(html, "<ul class=\"shareit-sites " + listClass + "\">(.*?)</ul>", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Matches(list, "<a [^>]*>([^<]+)</a>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        /// <summary>
        /// Returns the view's share links: groups hidden, href, css, title, target and name.
        /// </summary>
        public static List<Match> Links(string html)
        {
            return Regex.Matches(html, "<li ?(?<hidden>class=\"hidden\")?><a href=\"(?<href>[^\"]*)\" class=\"(?<css>[^\"]*)\" title=\"(?<title>[^\"]*)\" target=\"(?<target>[^\"]*)\">(?<name>[^<]*)</a></li>")
                .Cast<Match>().ToList();
        }
    }
}
