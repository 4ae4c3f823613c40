// Stand-in for the Internet Explorer WebBrowser control (System.Windows.Forms.WebBrowser with the MSHTML engine),
// which the crawl in GenericSource loads each page in. There is no IE engine here and Mono's WebBrowser loads
// nothing, so this control takes its place in GenericSource's namespace: it fetches the page over HTTP (following
// redirects, with a cookie store kept for the process as IE keeps one), parses it with HtmlAgilityPack and hands out
// the page as an MSHTML document (IHTMLDocument3, IHTMLDOMNode from stubs/mshtml). It runs no JavaScript and draws
// nothing: a screenshot of it is a blank image of its size.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;
using mshtml;

namespace Jaltetor.TechWriter.Website
{
    public class WebBrowser : Control
    {
        private static CookieContainer mCookies = new CookieContainer();
        private Uri mUrl;
        private string mDocumentText = "";
        private HtmlDocument mDocument;
        private object mObjectForScripting;
        private bool mScriptErrorsSuppressed;
        private bool mScrollBarsEnabled = true;

        public event WebBrowserNavigatingEventHandler Navigating;
        public event WebBrowserNavigatedEventHandler Navigated;
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        /// <summary>
        /// Read-only here; the WinForms control also has a setter, which starts a navigation.
        /// </summary>
        public Uri Url
        {
            get { return mUrl; }
        }

        public string DocumentText
        {
            get { return mDocumentText; }
        }

        public HtmlDocument Document
        {
            get { return mDocument; }
        }

        /// <summary>
        /// Only stored: no script runs here, so no page can call it. Any object is accepted, where
        /// WinForms throws ArgumentException for one that is not visible to COM.
        /// </summary>
        public object ObjectForScripting
        {
            get { return mObjectForScripting; }
            set { mObjectForScripting = value; }
        }

        public bool ScriptErrorsSuppressed
        {
            get { return mScriptErrorsSuppressed; }
            set { mScriptErrorsSuppressed = value; }
        }

        public bool ScrollBarsEnabled
        {
            get { return mScrollBarsEnabled; }
            set { mScrollBarsEnabled = value; }
        }

        /// <summary>
        /// Loads the page, raising Navigating, Navigated and DocumentCompleted in that order as IE does.
        /// A page that can't be fetched leaves an empty document, as IE's error page has no content of the site.
        /// </summary>
        public void Navigate(string urlString)
        {
            Uri url = new Uri(urlString);
            WebBrowserNavigatingEventArgs navigating = new WebBrowserNavigatingEventArgs(url, null);
            if (Navigating != null) Navigating(this, navigating);
            if (navigating.Cancel) return;

            mUrl = url;
            mDocumentText = "";
            HttpWebResponse response = null;
            try
            {
                // WebRequest.Create gives an HttpWebRequest only for http and https addresses, so
                // unlike IE this cannot open file or other schemes.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0)";
                request.CookieContainer = mCookies;
                request.Credentials = CredentialCache.DefaultCredentials;
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                response = e.Response as HttpWebResponse;
            }
            if (response != null)
            {
                mUrl = response.ResponseUri;
                // The charset comes only from the Content-Type header or a byte order mark; IE
                // also honours a charset declared in a meta tag.
                Encoding encoding = Encoding.UTF8;
                try
                {
                    if (!String.IsNullOrEmpty(response.CharacterSet)) encoding = Encoding.GetEncoding(response.CharacterSet);
                }
                catch (ArgumentException)
                {
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding, true))
                    mDocumentText = reader.ReadToEnd();
                response.Close();
            }
            mDocument = new HtmlDocument(mDocumentText);

            // Both events are raised before Navigate returns, whereas WinForms navigates
            // asynchronously and raises them later from the message loop.
            if (Navigated != null) Navigated(this, new WebBrowserNavigatedEventArgs(mUrl));
            if (DocumentCompleted != null) DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(mUrl));
        }

        /// <summary>
        /// The loaded page as WinForms' HtmlDocument offers it: DomDocument is the MSHTML document.
        /// </summary>
        public sealed class HtmlDocument
        {
            private DomDocument mDomDocument;

            internal HtmlDocument(string html)
            {
                mDomDocument = new DomDocument(html);
            }

            public object DomDocument
            {
                get { return mDomDocument; }
            }
        }

        private sealed class DomDocument : IHTMLDocument3
        {
            private DomNode mDocumentElement;

            public DomDocument(string html)
            {
                HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
                document.LoadHtml(html);

                // like MSHTML, give every page an html root element
                HtmlNode root = document.DocumentNode.SelectSingleNode("html");
                if (root == null)
                {
                    root = document.CreateElement("html");
                    foreach (HtmlNode child in document.DocumentNode.ChildNodes)
                        if (child.NodeType != HtmlNodeType.Comment) root.AppendChild(child.Clone());
                }
                mDocumentElement = new DomNode(root);
            }

            public IHTMLElement documentElement
            {
                get { return mDocumentElement; }
            }
        }

        private sealed class DomNode : IHTMLElement, IHTMLDOMNode
        {
            private HtmlNode mNode;

            public DomNode(HtmlNode node)
            {
                mNode = node;
            }

            private static DomNode Wrap(HtmlNode node)
            {
                return node == null ? null : new DomNode(node);
            }

            public int nodeType
            {
                get
                {
                    switch (mNode.NodeType)
                    {
                        case HtmlNodeType.Element: return 1;
                        case HtmlNodeType.Text: return 3;
                        case HtmlNodeType.Comment: return 8;
                        default: return 9;
                    }
                }
            }

            public string nodeName
            {
                get
                {
                    switch (mNode.NodeType)
                    {
                        case HtmlNodeType.Element: return mNode.Name.ToUpper();
                        case HtmlNodeType.Text: return "#text";
                        case HtmlNodeType.Comment: return "#comment";
                        default: return "#document";
                    }
                }
            }

            public object nodeValue
            {
                get
                {
                    switch (mNode.NodeType)
                    {
                        case HtmlNodeType.Text: return HtmlEntity.DeEntitize(((HtmlTextNode)mNode).Text);
                        case HtmlNodeType.Comment: return ((HtmlCommentNode)mNode).Comment;
                        default: return null;
                    }
                }
            }

            public object attributes
            {
                get { return mNode.NodeType == HtmlNodeType.Element ? new DomAttributes(mNode.Attributes) : null; }
            }

            public IHTMLDOMNode firstChild
            {
                get { return Wrap(mNode.FirstChild); }
            }

            public IHTMLDOMNode nextSibling
            {
                get { return Wrap(mNode.NextSibling); }
            }
        }

        private sealed class DomAttributes : IHTMLAttributeCollection
        {
            private HtmlAttributeCollection mAttributes;

            public DomAttributes(HtmlAttributeCollection attributes)
            {
                mAttributes = attributes;
            }

            public int length
            {
                get { return mAttributes.Count; }
            }

            public object item(ref object name)
            {
                HtmlAttribute attribute = name is int ? mAttributes[(int)name] : mAttributes[name.ToString()];
                return attribute == null ? null : new DomAttribute(attribute);
            }
        }

        private sealed class DomAttribute : IHTMLDOMAttribute
        {
            private HtmlAttribute mAttribute;

            public DomAttribute(HtmlAttribute attribute)
            {
                mAttribute = attribute;
            }

            public string nodeName
            {
                get { return mAttribute.Name; }
            }

            public object nodeValue
            {
                get { return HtmlEntity.DeEntitize(mAttribute.Value); }
            }

            /// <summary>
            /// Only attributes written in the markup are in this collection, so each reports true;
            /// IE7's attributes collection also lists attributes that are not set, with specified
            /// false.
            /// </summary>
            public bool specified
            {
                get { return true; }
            }
        }
    }
}
