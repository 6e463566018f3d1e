// Stand-in for EPiServer CMS: the base of the site's user controls. Texts come from the site's
// language files, ~/lang/*.xml: <languages><language id="en"><a><b>text</b></a></language></languages>.
using System.IO;
using System.Web.UI;
using System.Xml.Linq;
using System.Xml.XPath;
using EPiServer.Core;

namespace EPiServer
{
    /// <summary>
    /// A user control of the site.
    /// </summary>
    public class UserControlBase : UserControl
    {
        /// <summary>
        /// Gets the page being shown, which the host page holds.
        /// </summary>
        public PageData CurrentPage
        {
            get
            {
                return ((PageBase)this.Page).CurrentPage;
            }
        }

        /// <summary>
        /// Returns the text at the key's path, such as /shareit/showmore, in the language files.
        /// </summary>
        public string Translate(string key)
        {
            foreach (var file in Directory.GetFiles(this.Server.MapPath("~/lang"), "*.xml"))
            {
                var text = XDocument.Load(file).XPathSelectElement("/languages/language" + key);
                if (text != null)
                    return text.Value;
            }

            return string.Format("[Missing text '{0}']", key);
        }
    }
}
