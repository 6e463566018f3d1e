// Stand-in for EPiServer CMS: turns HTML into plain text.
using System.Text.RegularExpressions;

namespace EPiServer.Core.Html
{
    /// <summary>
    /// Makes plain text of HTML.
    /// </summary>
    public static class TextIndexer
    {
        /// <summary>
        /// Returns the text without its tags, at most maxTextLengthToReturn characters long.
        /// </summary>
        public static string StripHtml(string htmlText, int maxTextLengthToReturn)
        {
            var text = Regex.Replace(htmlText, "<[^>]*>", string.Empty).Trim();
            return text.Length > maxTextLengthToReturn ? text.Substring(0, maxTextLengthToReturn) : text;
        }
    }
}
