/*
 * Crawls a website through an embedded browser and collects its pages, style sheets, images,
 * scripts and embedded media, together with their metadata, documentation comments, screenshots
 * and thumbnails. Load and Verify reset the shared maps, then run the work on a separate STA
 * thread and block until it ends; any exception the thread stores is rethrown to the caller. The
 * page walk navigates the browser to each page and turns the live DOM into an XmlDocument. XPath
 * queries over that document record references in site-wide maps keyed by lowercased names, and
 * the walk recurses into internal HTML links. Afterwards each collected resource is fetched with
 * its own HTTP request to fill in size, date, type and comments. Browser events set two flags that
 * the navigation loop polls while it pumps the message queue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Jaltetor.TechWriter.Common;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Web;
using System.Net;
using mshtml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Data;
using System.Drawing;
using System.IO.Compression;


namespace Jaltetor.TechWriter.Website
{
    /// <summary>
    /// Contains static methods to capture information from generic websites.
    /// </summary>
    public class GenericSource : WebsiteSource
    {
        // High-level API functions 
        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

        /// <summary>
        /// Turns an Internet Explorer feature control on or off, for the scope chosen by the flags
        /// argument; used here only to silence navigation sounds.
        /// </summary>
        [DllImport("urlmon.dll")]
        [return: MarshalAs(UnmanagedType.Error)]
        private static extern int CoInternetSetFeatureEnabled(
            int FeatureEntry,
            [MarshalAs(UnmanagedType.U4)] int dwFlags,
            bool fEnable);

        /// <summary>
        /// Feature identifier and scope flags passed to CoInternetSetFeatureEnabled when the
        /// browser is opened.
        /// </summary>
        const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
        const int SET_FEATURE_ON_THREAD = 0x00000001;
        const int SET_FEATURE_ON_PROCESS = 0x00000002;
        const int SET_FEATURE_IN_REGISTRY = 0x00000004;
        const int SET_FEATURE_ON_THREAD_LOCALMACHINE = 0x00000008;
        const int SET_FEATURE_ON_THREAD_INTRANET = 0x00000010;
        const int SET_FEATURE_ON_THREAD_TRUSTED = 0x00000020;
        const int SET_FEATURE_ON_THREAD_INTERNET = 0x00000040;
        const int SET_FEATURE_ON_THREAD_RESTRICTED = 0x00000080;

        /// <summary>
        /// Renders a window into a device context even when the window is not visible on screen;
        /// GetScreenshot uses it to capture the off-screen browser.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);

        /// <summary>
        /// Browser that loads each page; it exists only between OpenBrowser and CloseBrowser, on
        /// the worker thread.
        /// </summary>
        private WebBrowser mBrowser;
        /// <summary>
        /// Borderless host form that gives the browser a real window of the configured screen size.
        /// </summary>
        private Form mContainer;
        /// <summary>
        /// Pages found so far, keyed by lowercased page name; the walk uses it to decide which
        /// pages are already visited.
        /// </summary>
        private SortedDictionary<string, WebsitePage> mPageMap;
        /// <summary>
        /// Site-wide style sheets keyed by lowercased name; filled while pages are parsed and
        /// fetched afterwards by LoadStyleSheets.
        /// </summary>
        private SortedDictionary<string, WebsiteStyleSheet> mSheetMap;
        private SortedDictionary<string, WebsiteImage> mImageMap;
        private SortedDictionary<string, WebsiteEmbeddedMedia> mMediaMap;
        private SortedDictionary<string, WebsiteScript> mScriptMap;
        /// <summary>
        /// Maps a page name as requested to the page name the browser ended up on; keys are
        /// case-sensitive, unlike the other maps.
        /// </summary>
        private Dictionary<string, string> mRedirectMap;
        /// <summary>
        /// Link references shared across pages, keyed by lowercased name, so that a depth change or
        /// a redirect rename made through one page is seen by every page that links there.
        /// </summary>
        private Dictionary<string, WebsiteReference> mLinkMap;
        /// <summary>
        /// Carries a failure from the worker thread back to the thread that waits in Load or
        /// Verify.
        /// </summary>
        private Exception mException;
        private WebsiteProject mProject; 
        /// <summary>
        /// Query-string keys taken from DynamicParameter whose values are kept in page names.
        /// </summary>
        private String[] mParameters;
        private Uri mRootUri;
        /// <summary>
        /// Set by the Navigating event and cleared by DocumentCompleted; NavigateBrowser polls it
        /// to notice a redirect that starts after the first document loads.
        /// </summary>
        private bool mRedirectInprogress;
        /// <summary>
        /// Set by NavigateBrowser before each navigation and cleared by DocumentCompleted, which
        /// ends the load wait.
        /// </summary>
        private bool mLoadInprogress;
        /// <summary>
        /// Set by Cancel so that errors raised by aborting the worker are not rethrown to the
        /// caller.
        /// </summary>
        private bool mCancelInprogress;
        private Thread mTask;
        /// <summary>
        /// Shared by every request made through CreateRequest, so cookies set by one response go
        /// out with later requests.
        /// </summary>
        private CookieContainer mCookies;

        public override Control[] GetPropertyControls()
        {
            // Each property page is built around this same source object, so settings edited on
            // one page are visible to the others.
            return new Control[] { new GenericSourcePage(this), new VerifyWebsitePage(this),
                new CrawlOptionsPage(this), new ScreenshotOptionsPage(this) };
        }

        public override String SourceType
        {
            get { return "Website"; }
        }

        public override String Title
        {
            // Derived from Name; the setter discards any assigned value.
            get { return Name + " Website"; }
            set { }
        }       

        public override void Cancel()
        {
            // The flag is set before the abort so that, by the time Verify or Load returns from
            // Join, the abort error is already marked as a cancellation.
            mCancelInprogress = true;
            // Aborting the worker raises a ThreadAbortException inside it, which lands in the
            // general catch of the task method.
            if (mTask != null) mTask.Abort();
        }

        /// <summary>
        /// Loads only the home page in preview mode, taking its title and a screenshot, and returns
        /// the resulting page list.
        /// </summary>
        public override List<IDescribable> Verify(ISettings settings)
        {
            // Set the root URL
            try
            {
                // Every page and resource is treated as internal only if its absolute URL begins
                // with this root.
                mRootUri = new Uri(RootPath);
            }
            catch (UriFormatException e)
            {
                // A malformed RootPath reaches the caller as a DataException.
                throw new DataException(e.Message, e);
            }
            mProject = settings as WebsiteProject;

            // Clear the site pages
            mPageMap = new SortedDictionary<string, WebsitePage>();
            // Only the page, link and redirect maps are reset here, because the preview walk never
            // parses style sheets, images, scripts or media.
            mLinkMap = new Dictionary<string, WebsiteReference>();
            mRedirectMap = new Dictionary<string, string>();

            // Run the verify task
            mException = null;
            mCancelInprogress = false;
            // The browser control needs a single-threaded apartment, so the work runs on its own
            // STA thread while this call waits on Join.
            mTask = new Thread(VerifyTask);
            mTask.SetApartmentState(ApartmentState.STA);
            mTask.Start();
            mTask.Join();
            mTask = null;
            // After a cancel, any stored exception is dropped and the partial results are
            // returned.
            if (mException != null && !mCancelInprogress)
                throw new ThreadException(mException);

            // Copies the list so the caller cannot change Pages through the returned value.
            List<IDescribable> pages = new List<IDescribable>(Pages.ToArray());
            return pages;
        }

        /// <summary>
        /// Runs a full crawl followed by the per-resource fetches, and reports "Connected" only
        /// when the worker finished without an uncancelled error.
        /// </summary>
        public override void Load(ISettings settings)
        {
            // These checks run before any state is reset, so a failed check leaves the previous
            // results in place.
            if (settings == null) throw new ArgumentNullException("settings");
            if (RootPath == null) throw new InvalidOperationException("RootPath property not set.");
            if (HomePage == null) throw new InvalidOperationException("HomePage property not set.");

            // Set the root URL
            try
            {
                // Every page and resource counts as internal only if its absolute URL begins with
                // this root.
                mRootUri = new Uri(RootPath);
            }
            catch (UriFormatException e)
            {
                throw new DataException(e.Message, e);
            }
            mProject = settings as WebsiteProject;

            // Parse dynamic parameters
            if (DynamicParameter != null)
                mParameters = DynamicParameter.Split(',');
            else
                mParameters = new string[0];

            // Clear the site content
            mPageMap = new SortedDictionary<string, WebsitePage>();
            // All five resource maps are cleared together so that no references from an earlier
            // crawl survive into this one.
            mSheetMap = new SortedDictionary<string, WebsiteStyleSheet>();
            mImageMap = new SortedDictionary<string, WebsiteImage>();
            mMediaMap = new SortedDictionary<string, WebsiteEmbeddedMedia>();
            mScriptMap = new SortedDictionary<string, WebsiteScript>();
            mLinkMap = new Dictionary<string, WebsiteReference>();
            mRedirectMap = new Dictionary<string, string>();

            // Run the load task
            mException = null;
            mCancelInprogress = false;
            // As in Verify, the work runs on an STA thread and this call blocks until that thread
            // ends.
            mTask = new Thread(LoadTask);
            mTask.SetApartmentState(ApartmentState.STA);
            mTask.Start();
            mTask.Join();
            mTask = null;
            if (mException != null && !mCancelInprogress) 
                throw new ThreadException(mException);

            Title = null;
            // Reached only when the worker stored no exception or the run was cancelled.
            Status = "Connected";
        }

        private void OpenBrowser()
        {
            // Disable event sounds
            OperatingSystem osVersion = System.Environment.OSVersion;
            // Major version 6 or above selects Windows Vista and later, where a zero volume on the
            // null device handle mutes the wave output of this application.
            if (osVersion.Platform == PlatformID.Win32NT && osVersion.Version.Major >= 6)
                waveOutSetVolume(IntPtr.Zero, 0); // mute
	
            // Create cookie container
            mCookies = new CookieContainer();

            // Disable internet navigation sounds
            int id = GenericSource.FEATURE_DISABLE_NAVIGATION_SOUNDS;
            // Process scope covers the browser created next, which lives on this worker thread.
            GenericSource.CoInternetSetFeatureEnabled(
                id, GenericSource.SET_FEATURE_ON_PROCESS, true);
            
            mBrowser = new WebBrowser();
            // The browser starts at the configured screen size, so layout and screenshots match
            // the chosen resolution.
            mBrowser.Height = ScreenHeight;
            mBrowser.Width = ScreenWidth;
            // Script calls to window.external on crawled pages are directed to this object.
            mBrowser.ObjectForScripting = new WebBrowserExternalObject();
            // Suppressing script errors keeps modal error dialogs from halting an unattended
            // crawl.
            mBrowser.ScriptErrorsSuppressed = true;
            // With scroll bars disabled, screenshots show only page content.
            mBrowser.ScrollBarsEnabled = false;
            // The Navigating and DocumentCompleted handlers drive the two flags that
            // NavigateBrowser polls.
            mBrowser.Navigating += new WebBrowserNavigatingEventHandler(mBrowser_Navigating);
            mBrowser.Navigated += new WebBrowserNavigatedEventHandler(mBrowser_Navigated);
            mBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(mBrowser_DocumentCompleted);
            mContainer = new Form();
            mContainer.ShowInTaskbar = false;
            // The form is shown at 1 by 1 pixels and only then moved and enlarged, so it is not
            // visible at full size on screen.
            mContainer.Height = 1;
            mContainer.Width = 1;
            mContainer.Show();
            // Placing the top edge at the working-area height moves the window just below the
            // visible work area, while PrintWindow can still render it.
            mContainer.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            mContainer.Height = ScreenHeight;
            mContainer.Width = ScreenWidth;         
            mContainer.Controls.Add(mBrowser);
            mBrowser.Dock = DockStyle.Fill;
            // Grows the form by whatever its borders take from the docked browser. For a
            // ScreenWidth of 1024, if the docked browser measures 1008, the form widens by 16 so
            // the browser comes out at exactly 1024.
            mContainer.Height += ScreenHeight - mBrowser.Height;
            mContainer.Width += ScreenWidth - mBrowser.Width;
        }

        private void CloseBrowser()
        {
            // The host form is closed before the browser it contains is disposed; both fields are
            // cleared so a later OpenBrowser starts fresh.
            mContainer.Close();
            mContainer = null;
            mBrowser.Dispose();
            mBrowser = null;
        }

        /// <summary>
        /// Runs on the worker thread that Load starts and stores any failure in mException instead
        /// of letting it escape the thread.
        /// </summary>
        private void LoadTask()
        {
            try
            {
                OpenBrowser();
                // Pages must be processed first, because parsing each page is what fills the
                // image, script, style sheet and media maps that the following steps fetch.
                LoadPages(false);
                LoadImages();
                LoadScripts();
                LoadStyleSheets();
                LoadMedia();
                CloseBrowser();
            }
            catch (IOException e)
            {
                // Input, URI and web errors are wrapped as DataException; any other exception is
                // passed on unchanged.
                mException = new DataException(e.Message, e);
            }
            catch (UriFormatException e)
            {
                mException = new DataException(e.Message, e);
            }
            catch (WebException e)
            {
                mException = new DataException(e.Message, e);
            }
            catch (Exception e)
            {
                mException = e;
            }
        }

        /// <summary>
        /// Runs on the worker thread that Verify starts: picks a default name if none is set, then
        /// walks only the home page.
        /// </summary>
        private void VerifyTask()
        {
            try
            {
                // create a default name if empty
                if (Name == null || Name.Trim().Length == 0)
                {
                    Name = Domain;      
                    if (Name.StartsWith("www.") && Name.Length > 4) Name = Name.Substring(4);
                    if (Name.Length > 1) Name = Name.Substring(0, 1).ToUpper() + Name.Substring(1).ToLower();
                    if (Name.IndexOf('.') != -1) Name = Name.Substring(0, Name.IndexOf('.'));
                }

                OpenBrowser();
                LoadPages(true);
                CloseBrowser();
            }
            catch (IOException e)
            {
                // Same wrapping as LoadTask: input, URI and web errors become DataException and
                // others are kept as thrown.
                mException = new DataException(e.Message, e);
            }
            catch (UriFormatException e)
            {
                mException = new DataException(e.Message, e);
            }
            catch (WebException e)
            {
                mException = new DataException(e.Message, e);
            }
            catch (Exception e)
            {
                mException = e;
            }
        }

        private void mBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Any navigation, including a redirect after a document has loaded, marks a redirect
            // as in progress until the next DocumentCompleted.
            mRedirectInprogress = true;
        }

        private void mBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Completion of any document clears both flags and so ends the waits in
            // NavigateBrowser.
            mRedirectInprogress = false;
            mLoadInprogress = false;
        }

        private void mBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
        }
        
        // make a suitable name for this url
        private String MakePageName(Uri url)
        {
            StringBuilder b = new StringBuilder();            
            // For a URL on another host, MakeRelativeUri returns the absolute URI, so the name
            // then starts with "http:" or "https:".
            String path = mRootUri.MakeRelativeUri(url).ToString();
            
            // remove query portion
            int index = path.IndexOf('?');
            // Everything from the first '?' is dropped, so pages that differ only by query share a
            // name unless a dynamic parameter is added back below.
            if (index != -1) path = path.Substring(0, index);

            // append url portion
            if (path.Length > 1 && path.EndsWith("/")) path = path.Substring(0, path.Length - 1);
            // A trailing slash is removed when the path is longer than one character, so "docs/"
            // and "docs" name the same page; the root itself yields an empty name.
            b.Append(path);

            // append dynamic parameter portion
            if (DynamicParameter != null && DynamicParameter.Length > 0 && url.Query != null && url.Query.Length > 0)
            { 
                // Skips the leading '?' of the query and treats an encoded "&amp;" as a separator
                // before splitting into key=value pieces.
                String[] components = url.Query.Substring(1).Replace("&amp;", "&").Split('&');
                
                // The first kept pair is joined with '?' and later ones with '&', in the order
                // they appear in the URL.
                String sep = "?";
                foreach (String component in components)
                {
                    String[] keypair = component.Split('=');
                    foreach (String parameter in mParameters)
                    {
                        // Keys are compared exactly, with case and surrounding spaces significant.
                        if (parameter == keypair[0])
                        {
                            b.Append(sep);
                            b.Append(component);
                            sep = "&";
                        }
                    }
                }
            }           

            return b.ToString();
        }

        /// <summary>
        /// Returns null when the browser has no document; otherwise it writes the browser's DOM
        /// tree as XML text through HtmlUtility and parses that text, so XPath can be run over the
        /// live page.
        /// </summary>
        private XmlDocument LoadHtml()
        {
            if (mBrowser.Document != null && mBrowser.Document.DomDocument != null)
            {
                IHTMLDocument3 doc = mBrowser.Document.DomDocument as IHTMLDocument3;
                // The document must expose IHTMLDocument3 to reach its documentElement; when it
                // does not, the type name goes into the error.
                if (doc == null) throw new InvalidOperationException("Unable to cast DomDocument to IHTMLDocument3: " + mBrowser.Document.DomDocument.GetType().Name);
                IHTMLDOMNode node = doc.documentElement as IHTMLDOMNode;

                StringWriter nodeStr = new StringWriter();
                XmlDocument xml = new XmlDocument();
                XmlTextWriter writer = new XmlTextWriter(nodeStr);
                HtmlUtility.WriteFullHtml(node, writer);
                // LoadXml throws if the written markup is not well-formed XML.
                xml.LoadXml(nodeStr.ToString());
                return xml;
            }
            return null;
        }

        /// <summary>
        /// Visits one page and, outside preview, recurses depth-first into its internal HTML links,
        /// storing each visited page in mPageMap.
        /// </summary>
        private void FindPages(Uri url, int depth, bool preview)
        {
            // check for max depth
            if (LimitCrawlDepth && depth > PageCrawlDepth) return;
            // In preview mode the walk stops as soon as one page has been stored, so only the home
            // page is processed.
            if (preview && mPageMap.Count == 1) return;

            // get page content
            HttpWebResponse response = null;
            WebsitePage page = new WebsitePage();
            // Named from the requested URL here; the name may be replaced below if the browser
            // lands on a different page.
            page.Name = MakePageName(url);
            try
            {
                // get details of page
                response = GetContentDetails(url.AbsoluteUri);
                // A header-only request supplies the modification date; a WebException from it
                // marks the page as not available while still storing it.
                page.LastModified = response.LastModified.ToString();
                // The root page's empty name becomes "/".
                if (page.Name.Length == 0) page.Name = "/";

                // load full page content (and resolve redirect) 
                Uri redirectUrl = NavigateBrowser(url);
                String redirect = MakePageName(redirectUrl);
                // Only the first redirect seen for a page name is recorded, so MakeReference and
                // the crawl loop can rename later links to that page.
                if (redirectUrl.AbsoluteUri != url.AbsoluteUri && !(mRedirectMap.ContainsKey(page.Name)))
                {
                    // A home page that leaves the root site aborts the whole run; a DataException
                    // is not caught by this method's WebException handler.
                    if (url.AbsoluteUri == HomePage && !(redirectUrl.AbsoluteUri.StartsWith(mRootUri.AbsoluteUri)))
                        throw new DataException("The home page for the website redirects to page on another site: " + redirect);
                    mRedirectMap.Add(page.Name, redirect);
                }

                // check if not in domain
                if (!redirectUrl.AbsoluteUri.StartsWith(mRootUri.AbsoluteUri)) return;
                
                // check if redirected to another page name
                if (redirectUrl.AbsoluteUri != url.AbsoluteUri && url.AbsoluteUri != HomePage && !OtherUrls.Contains(url.AbsoluteUri))
                {
                    // The home page and the OtherUrls entries keep their requested names; any
                    // other redirected page takes the name it landed on.
                    url = redirectUrl;
                    if (redirect.Length == 0) redirect = "/";
                    // The shared link object is renamed, and also filed under the new name so
                    // links to either name find the same reference.
                    if (mLinkMap.ContainsKey(page.Name.ToLower()))
                    {
                        mLinkMap[page.Name.ToLower()].Name = redirect;
                        if (!mLinkMap.ContainsKey(redirect.ToLower()))
                            mLinkMap.Add(redirect.ToLower(), mLinkMap[page.Name.ToLower()]);
                    }
                    page.Name = redirect;
                }

                // Store URL of page
                page.Url = url.AbsoluteUri;

                // load page DOM
                XmlDocument xml;
                try
                {
                    // Focus is given before reading the DOM; on FileNotFoundException the DOM is
                    // read again without DocumentText, and ContentLength is then not set.
                    mBrowser.Focus();
                    xml = LoadHtml();
                    // A page with no document is not stored.
                    if (xml == null) return;
                    page.ContentLength = mBrowser.DocumentText.Length;
                }
                catch (FileNotFoundException)
                {
                    xml = LoadHtml();
                    if (xml == null) return;
                }

                // get page title metadata
                XPathNavigator navigator = xml.CreateNavigator();
                // The first title element anywhere in the document supplies the title, with
                // entities decoded.
                XPathNavigator title = navigator.SelectSingleNode("//title");
                if (title != null)
                    page.PageTitle = HttpUtility.HtmlDecode(title.Value);

                // get page depth metadata
                page.Depth = depth;

                
                // load explicit metadata
                if (!preview)
                {
                    // Meta tags run first, so the site-wide resource maps are filled in the same
                    // order for every page.
                    FindMetaTags(navigator, page);
                    FindStyleSheets(navigator, page);
                    FindImages(navigator, page);
                    FindMedia(navigator, page);
                    FindScripts(navigator, page);
                }

                // create screenshot
                if (EnableScreenCapture || preview)
                {
                    // Preview always takes a screenshot, and a full crawl takes one only when
                    // screen capture is enabled. Images go into the group named after
                    // ImageGroups[0] plus this source's Name, for example "Web Page
                    // Screenshots.Example".
                    page.ScreenshotId = mProject.ImageCache.PutImage(
                        GetScreenshot(), page.Name, ImageGroups[0] + '.' + Name, ".png");
                }

                // crawl links
                if (!preview && EnablePageCrawling)
                {
                    // Without this call page.Links is not assigned here, and the crawl loop below
                    // uses whatever list the page already holds.
                    FindLinks(navigator, page);
                }
            }
            catch (WebException)
            {
                // no page content available
                page.NotAvailable = true;
            }
            finally
            {
                // The response is closed on every exit, including early returns and errors.
                if (response != null) response.Close();
            }

            // store page
            if (!mPageMap.ContainsKey(page.Name.ToLower())) mPageMap.Add(page.Name.ToLower(), page);

            if (!preview)
            {
                // save pages to crawl
                foreach (WebsiteReference link in page.Links)
                {
                    // Applies redirects recorded after the link was first created, so the
                    // recursion targets the landing page name.
                    if (mRedirectMap.ContainsKey(link.Name))
                        link.Name = mRedirectMap[link.Name];
                    if (link.Name.Length > 0)
                    {
                        // A redirect target outside the root yields an absolute name, which marks
                        // the link as external.
                        if (link.Name.StartsWith("http:") || link.Name.StartsWith("https:"))
                            link.External = true;
                    }
                    // Recursion happens only for internal, reachable HTML links whose page is not
                    // yet stored; link.Depth is one more than the depth of the page that first
                    // reached it, and the depth check at the top of FindPages limits how far this
                    // goes.
                    if (!link.External && !link.NotAvailable && link.ContentType.StartsWith("text/html") && !mPageMap.ContainsKey(link.Name.ToLower()))
                    {
                        FindPages(new Uri(link.Url), link.Depth, preview);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the walk from the home page, then from each extra URL, and replaces Pages with the
        /// stored pages in sorted lowercase-name order.
        /// </summary>
        private void LoadPages(bool preview)
        {
            // Clear out screenshots      
            foreach (String group in ImageGroups)
            {
                // Screenshots and thumbnails from the previous run are removed from every group
                // this source registered before the group list is reset.
                mProject.ImageCache.RemoveImages(group + '.' + Name);
            }
            ImageGroups.Clear();
            // The order is relied on elsewhere: index 0 holds page screenshots and index 1 holds
            // image thumbnails.
            ImageGroups.Add("Web Page Screenshots");
            ImageGroups.Add("Image Thumbnails");

            // Start at the home page, find all pages recursively
            FindPages(new Uri(HomePage), 0, preview);

            // Start all other URL, find all pages recursively
            if (!preview)
            {
                // Pages already stored from the home page walk are not revisited, because the map
                // check comes before each recursive call.
                foreach (String url in OtherUrls)
                {
                    FindPages(new Uri(url), 0, preview);
                }
            }

            // Add all results to pages
            Pages.Clear();
            // The resource lists are emptied here and refilled only by the Load steps that follow
            // in LoadTask, so after Verify they stay empty.
            Images.Clear();
            StyleSheets.Clear();
            Scripts.Clear();
            Media.Clear();
            foreach (WebsitePage page in mPageMap.Values)
            {
                Pages.Add(page);
            }
        }

        private HttpWebRequest CreateRequest(String url)
        {
            // WebRequest.Create returns an HttpWebRequest only for http and https URLs; any other
            // scheme ends as a DataException.
            HttpWebRequest request = WebRequest.Create(new Uri(url)) as HttpWebRequest;
            if (request == null) throw new DataException("Invalid URL.");
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0)";
            request.CookieContainer = mCookies;
            // Default credentials let the requests pass integrated Windows authentication as the
            // current user.
            request.Credentials = CredentialCache.DefaultCredentials;
            return request;
        }

        /// <summary>
        /// Fetches each image collected during the page walk, records its headers, size, format and
        /// any embedded comment, stores a thumbnail, and adds the image to Images whether or not
        /// the fetch succeeded.
        /// </summary>
        private void LoadImages()
        {
            foreach (WebsiteImage image in mImageMap.Values)
            {
                HttpWebResponse response = null;
                try
                {
                    // get resource details
                    HttpWebRequest request = CreateRequest(image.Url);
                    response = request.GetResponse() as HttpWebResponse;
                    // An HTML response where an image was expected is treated as a missing image.
                    if (response.ContentType == "text/html")
                    {
                        image.NotAvailable = true;
                        image.ImageType = "Unknown";
                    }
                    else
                    {
                        image.ContentType = response.ContentType;
                        image.LastModified = response.LastModified.ToString();
                        image.FileLength = response.ContentLength;
                        // Decoding throws ArgumentException for data that is not an image; the
                        // catch below then marks it as not available.
                        System.Drawing.Bitmap data = new System.Drawing.Bitmap(response.GetResponseStream());
                        image.Height = data.Height;
                        image.Width = data.Width;
                        // The format label comes from the declared content type, not from the
                        // decoded data; unrecognized types become "Unknown".
                        switch (image.ContentType)
                        {
                            case "image/bmp":
                            case "image/ms-bmp":
                            case "image/x-ms-bmp":
                            case "image/x-bmp":
                            case "image/x-win-bitmap":
                            case "image/x-windows-bmp":
                                image.ImageType = "BMP";
                                break;
                            case "application/emf":
                            case "application/x-emf":
                            case "image/x-emf":
                            case "image/x-mgx-emf":
                                image.ImageType = "EMF";
                                break;
                            case "image/gif":
                                image.ImageType = "GIF";
                                break;
                            case "image/ico":
                            case "image/x-icon":
                                image.ImageType = "Icon";
                                break;
                            case "image/jpeg":
                            case "image/jpg":
                            case "image/pjpeg":
                                image.ImageType = "JPEG";
                                break;
                            case "image/png":
                                image.ImageType = "PNG";
                                break;
                            case "image/tiff":
                                image.ImageType = "TIFF";
                                break;
                            case "image/wmf":
                            case "image/x-wmf":
                            case "image/x-win-metafile":
                                image.ImageType = "WMF";
                                break;
                            default:
                                image.ImageType = "Unknown";
                                break;
                        }

                        // look for comments embedded in jpegs
                        foreach (System.Drawing.Imaging.PropertyItem p in data.PropertyItems)
                        {                            
                            switch (p.Id)
                            {
                                case 0x9c9c: // 40092 XPComment
                                    // The tag value is decoded as UTF-16 and all null characters
                                    // are removed before it is parsed by the comment model.
                                    String comments = System.Text.Encoding.Unicode.GetString(p.Value).Replace("\0", "");
                                    CommentBlock block = CommentBlock.Parse(comments, CommentModel);
                                    image.Description = block.Summary;
                                    image.Remarks = block.Remarks;
                                    break;
                            }
                        }
                        
                        // create thumbnail
                        image.ThumbnailId = mProject.ImageCache.PutImage(
                            GetThumbnail(data, 320, 240),
                            image.Name, ImageGroups[1] + '.' + Name, "." + image.ImageType.ToLower());
                        image.NotAvailable = false;
                    }
                }
                catch (WebException )
                {
                    // bad link
                    image.NotAvailable = true;
                }
                catch (ArgumentException )
                {
                    // bad image
                    image.NotAvailable = true;
                }
                finally
                {
                    if (response != null) response.Close();
                }  
                Images.Add(image);
            }
        }

        /// <summary>
        /// Returns the same bitmap when it already fits; otherwise it draws a scaled copy with
        /// bicubic sampling.
        /// </summary>
        private Bitmap GetThumbnail(Bitmap imgToResize, int width, int height)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            if (sourceWidth <= width && sourceHeight <= height) return imgToResize;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // For 800 by 300 into 320 by 240: width scale 0.4 and height scale 0.8, so 0.4 is used
            // and the result is 320 by 120.
            nPercentW = (width / (float)sourceWidth);
            nPercentH = (height / (float)sourceHeight);

            // use the smaller scale so the thumbnail fits in both dimensions
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            // The cast truncates, so a scaled size below one pixel becomes zero.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap thumbnail = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(thumbnail);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return thumbnail;
        }

        /// <summary>
        /// Fetches each collected script, records its headers and language, and for JavaScript or
        /// unknown types parses its leading comment; the script is added to Scripts even if the
        /// request fails.
        /// </summary>
        private void LoadScripts()
        {
            foreach (WebsiteScript script in mScriptMap.Values)
            {
                HttpWebResponse response = null;
                try
                {
                    // get resource details
                    HttpWebRequest request = CreateRequest(script.Url);
                    response = request.GetResponse() as HttpWebResponse;
                    script.LastModified = response.LastModified.ToString();
                    script.FileLength = response.ContentLength;
                    // The language comes from the response content type, and can differ from the
                    // type the page declared for the same script.
                    switch (response.ContentType)
                    {
                        case "text/javascript":
                        case "text/jscript":
                        case "text/emcascript":
                        case "application/x-javascript":
                            script.ScriptLanguage = "JavaScript";
                            break;
                        case "text/vbscript":
                        case "text/vbs":
                            script.ScriptLanguage = "VBScript";
                            break;
                        case "text/tcl":
                            script.ScriptLanguage = "TCL";
                            break;
                        case "text/livescript":
                            script.ScriptLanguage = "LiveScript";
                            break;
                        case "text/php":
                            script.ScriptLanguage = "PHP";
                            break;
                        case "text/perlscript":
                            script.ScriptLanguage = "PerlScript";
                            break;
                        default:
                            script.ScriptLanguage = "Unknown";
                            break;
                    }

                    // The second argument makes the reader detect the encoding from a byte order
                    // mark.
                    StreamReader reader = new StreamReader(response.GetResponseStream(), true);

                    // look for documentation comments
                    if (script.ScriptLanguage == "JavaScript" || script.ScriptLanguage == "Unknown")
                    {
                        String comments = GetJavaComments(reader);
                        CommentBlock block = CommentBlock.Parse(comments, CommentModel);
                        script.Description = block.Summary;
                        script.Remarks = block.Remarks;
                    }
                    reader.Close();
                }
                catch (WebException)
                {
                    // bad link
                    script.NotAvailable = true;
                }
                finally
                {
                    if (response != null) response.Close();
                }                
                Scripts.Add(script);
            }
        }

        private String GetJavaComments(StreamReader reader)
        {
            bool begin = false;
            bool single = false;

            // convert all line endings to CRLF
            String input = reader.ReadToEnd();
            // Line endings of any style are turned into CRLF before the text is read line by line.
            input = input.Replace("\r\n", "\n");
            input = input.Replace("\r", "\n");
            input = input.Replace("\n", "\r\n");
            StringReader reader2 = new StringReader(input);

            StringBuilder b = new StringBuilder();
            for (;;)
            {
                String line = reader2.ReadLine();
                if (line == null) break;
                // Lines are trimmed before testing, so indented comments are found; a middle line
                // of a block keeps a leading '*', for example " * text" gives "* text".
                line = line.Trim();
                if (!begin)
                {
                    if (line.Length > 0)
                    {
                        if (line.StartsWith("//"))
                        {
                            // A run of "//" lines ends at the first line that does not start with
                            // "//", including a blank line.
                            begin = true;
                            single = true;
                            b.Append(line.Substring(2).Trim());
                        }
                        else if (line.StartsWith("/*"))
                        {
                            begin = true;
                            single = false;
                            int index = line.IndexOf("*/");
                            if (index != -1)
                            {
                                b.Append(line.Substring(2, index - 2).Trim());
                                break;
                            }
                            else
                            {
                                b.Append(line.Substring(2).Trim());
                            }
                        }
                        else
                            break;
                    }
                }
                else
                {
                    if (single)
                    {
                        if (!line.StartsWith("//")) break;
                        b.Append("\r\n");
                        b.Append(line.Substring(2).Trim());
                    }
                    else
                    { 
                        // Inside a block every line adds a CRLF first, so blank lines inside the
                        // block stay as empty lines.
                        b.Append("\r\n");
                        int index = line.IndexOf("*/");
                        if (index != -1)
                        {
                            b.Append(line.Substring(0, index).Trim());
                            break;
                        }
                        b.Append(line); 
                    }
                }
            }
            reader2.Close();
            return b.ToString();
        }

        /// <summary>
        /// Fetches each collected style sheet, records its headers, and parses its leading block
        /// comment; the sheet is added to StyleSheets even if the request fails.
        /// </summary>
        private void LoadStyleSheets()
        {
            foreach (WebsiteStyleSheet sheet in mSheetMap.Values)
            {
                HttpWebResponse response = null;
                try
                {
                    // get resource details
                    HttpWebRequest request = CreateRequest(sheet.Url);
                    response = request.GetResponse() as HttpWebResponse;
                    sheet.LastModified = response.LastModified.ToString();
                    sheet.FileLength = response.ContentLength; 

                    // get description comments
                    StreamReader reader = new StreamReader(response.GetResponseStream(), true);
                    // The comment model receives only the first comment block, as extracted below.
                    String comments = GetCssComments(reader);
                    reader.Close();
                    CommentBlock block = CommentBlock.Parse(comments, CommentModel);
                    sheet.Description = block.Summary;
                    sheet.Remarks = block.Remarks;
                }
                catch (WebException)
                {
                    // bad link
                    sheet.NotAvailable = true;
                }
                finally
                {
                    if (response != null) response.Close();
                }                
                StyleSheets.Add(sheet);
            }
        }

        private String GetCssComments(StreamReader reader)
        {
            bool begin = false;

            // convert all line endings to CRLF
            String input = reader.ReadToEnd();
            input = input.Replace("\r\n", "\n");
            input = input.Replace("\r", "\n");
            input = input.Replace("\n", "\r\n");
            StringReader reader2 = new StringReader(input);

            StringBuilder b = new StringBuilder();
            for (;;)
            {
                String line = reader2.ReadLine();
                if (line == null) break;
                line = line.Trim();
                if (!begin)
                {
                    if (line.Length > 0)
                    {
                        if (line.StartsWith("/*"))
                        {
                            begin = true;
                            int index = line.IndexOf("*/");
                            if (index != -1)
                            {
                                b.Append(line.Substring(2, index - 2).Trim());
                                break;
                            }
                            else
                            {
                                b.Append(line.Substring(2).Trim());
                            }
                        }
                        else
                            break;
                    }
                }
                else
                {
                    b.Append("\r\n");
                    int index = line.IndexOf("*/");
                    if (index != -1)
                    {
                        b.Append(line.Substring(0, index).Trim());
                        break;
                    }
                    b.Append(line);
                }
            }
            return b.ToString();
        }

        /// <summary>
        /// Records only the modification date and length of each media resource; nothing is
        /// downloaded or inspected.
        /// </summary>
        private void LoadMedia()
        {
            foreach (WebsiteEmbeddedMedia media in mMediaMap.Values)
            {
                HttpWebResponse response = null;
                try
                {
                    // get resource details
                    HttpWebRequest request = CreateRequest(media.Url);
                    response = request.GetResponse() as HttpWebResponse;
                    media.LastModified = response.LastModified.ToString();
                    media.FileLength = response.ContentLength;
                    response.Close();
                }
                catch (WebException)
                {
                    // bad link
                    media.NotAvailable = true;
                }
                finally
                {
                    if (response != null) response.Close();
                }  
                Media.Add(media);
            }
        }

        /// <summary>
        /// Collects external script references of one page, taking the language attribute over the
        /// type attribute, and adds internal scripts not yet known to the site-wide map.
        /// </summary>
        private void FindScripts(XPathNavigator navigator, WebsitePage page)
        {
            // Holds names already added for this page, so a script included twice is listed once.
            Dictionary<string, string> pages = new Dictionary<string, string>();
            Uri baseUrl = new Uri(page.Url);
            page.Scripts = new List<WebsiteReference>();

            // find scripts
            XPathNodeIterator iter = navigator.Select("//script[@src]");
            while (iter.MoveNext())
            {
                String src = GetAttribute(iter.Current, "src");
                String type = GetAttribute(iter.Current, "type");
                String language = GetAttribute(iter.Current, "language");
                if (language != null)
                {
                    // A language attribute overrides the type attribute; "xml" drops the element,
                    // and any other value is kept as the type label.
                    if (language.ToLower().StartsWith("javascript") || language.ToLower().StartsWith("jscript"))
                        type = "JavaScript";
                    else if (language.ToLower().StartsWith("vbscript"))
                        type = "VBScript";
                    else if (language.ToLower() == "xml")
                        src = null;
                    else
                        type = language;
                }
                else
                {
                    // A type value that matches no case keeps its raw MIME text, or null when
                    // absent, as the reference type.
                    switch (type)
                    {
                        case "application/x-javascript":
                        case "text/javascript":
                        case "text/jscript":
                        case "text/emcascript":
                            type = "JavaScript"; break;
                        case "text/vbscript":
                        case "text/vbs":
                            type = "VBScript"; break;
                        case "text/tcl": type = "TCL"; break;
                        case "text/livescript": type = "LiveScript"; break;
                        case "text/php": type = "PHP"; break;
                        case "text/perlscript": type = "PerlScript"; break;
                        // XML data islands are not scripts, so clearing src skips them.
                        case "text/xml":
                            src = null;
                            break;                            
                    }
                }

                if (src != null)
                {
                    WebsiteReference script = MakeReference(baseUrl, src, null, type);
                    if (script != null && !pages.ContainsKey(script.Name.ToLower()))
                    {
                        pages.Add(script.Name.ToLower(), null);
                        page.Scripts.Add(script);
                        if (!script.External && !mScriptMap.ContainsKey(script.Name.ToLower()))
                        {
                            WebsiteScript s = new WebsiteScript();
                            s.Name = script.Name;
                            s.Url = script.Url;
                            mScriptMap.Add(script.Name.ToLower(), s);
                        }
                    }
                }
            }
            // References are sorted with the WebsiteReference ordering after collection.
            page.Scripts.Sort();
        }

        /// <summary>
        /// Collects anchors, inline frames and frames of one page, sharing link objects site-wide
        /// through mLinkMap and looking up the content type of each new internal link.
        /// </summary>
        private void FindLinks(XPathNavigator navigator, WebsitePage page)
        {
            // Holds the names already seen on this page; unlike the other Find methods, these keys
            // are not lowercased.
            Dictionary<string, string> pages = new Dictionary<string, string>();
            Uri baseUrl = new Uri(page.Url);
            page.Links = new List<WebsiteReference>();
            int count = 0;

            // find links and frames
            XPathNodeIterator iter = navigator.Select("//*[local-name() = 'a' or local-name() = 'iframe' or local-name() = 'frame']");
            while (iter.MoveNext())
            {
                String title = GetAttribute(iter.Current, "title");
                // With no title attribute, the decoded text content of the element is used.
                if (title == null) title = HttpUtility.HtmlDecode(iter.Current.Value);
                String url = null;
                String type;
                if (iter.Current.Name == "a")
                {
                    url = GetAttribute(iter.Current, "href");
                    type = "Link";
                }
                else if (iter.Current.Name == "iframe")
                {
                    url = GetAttribute(iter.Current, "src");
                    type = "Inline Frame";
                }
                else
                {
                    url = GetAttribute(iter.Current, "src");
                    type = "Frame";
                }
                
                if (url != null)
                {
                    WebsiteReference link = MakeReference(baseUrl, url, title, type);
                    if (link != null && !pages.ContainsKey(link.Name))
                    {
                        pages.Add(link.Name, null);
                        
                        // get link details
                        if (link.Name.Length == 0) link.Name = "/";
                        if (!mLinkMap.ContainsKey(link.Name.ToLower()))
                        {
                            if (link.External)
                            {
                                link.ContentType = "unknown";
                            }
                            else
                            {
                                try
                                {
                                    // A HEAD request, or a GET when HEAD is forbidden, gives the
                                    // content type that later decides whether the crawl recurses
                                    // into this link.
                                    HttpWebResponse linkResponse = GetContentDetails(new Uri(link.Url).AbsoluteUri);
                                    link.ContentType = linkResponse.ContentType;
                                }
                                catch (WebException)
                                {
                                    // bad link
                                    link.NotAvailable = true;
                                }
                            }

                            // process as new link
                            link.Depth = page.Depth + 1;
                            mLinkMap.Add(link.Name.ToLower(), link);
                            ++count;
                            // New links are counted per page; with a breadth of 10, the eleventh
                            // new link is filed in mLinkMap but the method returns before adding
                            // it to this page's list.
                            if (LimitCrawlBreadth && count > PageCrawlBreadth)
                                return;
                        }
                        else
                        {
                            // use old link
                            link = mLinkMap[link.Name.ToLower()];
                            // A link first found deep and now seen from a shallower page gets a
                            // smaller depth. For example, a link at depth 3 found from a page at
                            // depth 1 becomes depth 2.
                            if (link.Depth > page.Depth)
                                link.Depth = page.Depth + 1;
                        }

                        page.Links.Add(link);
                    }
                }
            }
        }

        /// <summary>
        /// Collects img references of one page, with alt text or else title as tooltip, and adds
        /// internal images not yet known to the site-wide map.
        /// </summary>
        private void FindImages(XPathNavigator navigator, WebsitePage page)
        {
            Dictionary<string, string> pages = new Dictionary<string, string>();
            Uri baseUrl = new Uri(page.Url);
            page.Images = new List<WebsiteReference>();

            // find images
            XPathNodeIterator iter = navigator.Select("//img");
            while (iter.MoveNext())
            {
                String tooltip = GetAttribute(iter.Current, "alt");
                if (tooltip == null) tooltip = GetAttribute(iter.Current, "title");
                String src = GetAttribute(iter.Current, "src");
                if (src != null)
                {
                    WebsiteReference image = MakeReference(baseUrl, src, tooltip, null);
                    if (image != null && !pages.ContainsKey(image.Name.ToLower()))
                    {
                        pages.Add(image.Name.ToLower(), null);
                        page.Images.Add(image);
                        if (!image.External && !mImageMap.ContainsKey(image.Name.ToLower()))
                        {
                            WebsiteImage i = new WebsiteImage();
                            i.Name = image.Name;
                            // The site-wide image takes its description from the tooltip of the
                            // first page that referenced it.
                            i.Description = new DocBookFragment(image.Tooltip);
                            i.Url = image.Url;
                            mImageMap.Add(image.Name.ToLower(), i);
                        }
                    }
                }
            }
            page.Images.Sort();
        }

        /// <summary>
        /// Collects linked style sheets of one page and adds internal ones not yet known to the
        /// site-wide map.
        /// </summary>
        private void FindStyleSheets(XPathNavigator navigator, WebsitePage page)
        {
            Dictionary<string, string> pages = new Dictionary<string, string>();
            Uri baseUrl = new Uri(page.Url);
            page.StyleSheets = new List<WebsiteReference>();

            // find style sheets
            XPathNodeIterator iter = navigator.Select("//link[@type='text/css']");
            while (iter.MoveNext())
            {
                String rel = GetAttribute(iter.Current, "rel");
                // A missing rel is accepted, and any rel containing "stylesheet", such as
                // "alternate stylesheet", also matches.
                if (rel == null || rel.ToLower().Contains("stylesheet"))
                {
                    String tooltip = GetAttribute(iter.Current, "title");
                    String href = GetAttribute(iter.Current, "href");
                    String media = GetAttribute(iter.Current, "media");
                    if (href != null)
                    {
                        // The media attribute becomes the reference type of the style sheet.
                        WebsiteReference sheet = MakeReference(baseUrl, href, tooltip, media);
                        if (sheet != null && !pages.ContainsKey(sheet.Name.ToLower()))
                        {
                            pages.Add(sheet.Name.ToLower(), null);
                            page.StyleSheets.Add(sheet);
                            if (!sheet.External
                                && !mSheetMap.ContainsKey(sheet.Name.ToLower()))
                            {
                                WebsiteStyleSheet s = new WebsiteStyleSheet();
                                s.Name = sheet.Name;
                                s.Url = sheet.Url;
                                mSheetMap.Add(sheet.Name.ToLower(), s);
                            }
                        }
                    }
                }
            }
            page.StyleSheets.Sort();
        }

        /// <summary>
        /// Records each meta tag's markup and maps known names to description, keywords, author and
        /// date, then lets a comments XML island override the description.
        /// </summary>
        private void FindMetaTags(XPathNavigator navigator, WebsitePage page)
        {
            page.MetaTags = new List<String>();

            // find meta tags
            XPathNodeIterator iter = navigator.Select("//meta");
            while (iter.MoveNext())
            {
                String tag = null;
                try
                {
                    // Meta elements whose XML cannot be written are skipped.
                    tag = iter.Current.OuterXml.Trim();
                }
                catch (ArgumentException)
                {
                    continue;
                }
                int index = tag.IndexOf(">");
                // Keeps only the opening tag: "<meta name=\"a\" content=\"b\"></meta>" becomes
                // "<meta name=\"a\" content=\"b\">".
                if (index < tag.Length - 1) tag = tag.Substring(0, index + 1).Trim();
                page.MetaTags.Add(tag);

                XPathNavigator name = iter.Current.SelectSingleNode("@name");
                XPathNavigator content = iter.Current.SelectSingleNode("@content");
                if (name != null && content != null) 
                {
                    // Names are compared case-insensitively by uppercasing; both plain and Dublin
                    // Core names are recognized.
                    switch (name.Value.ToUpper())
                    {
                        case "DESCRIPTION":
                        case "DC.DESCRIPTION":
                            page.Description = new DocBookFragment(HttpUtility.HtmlDecode(content.Value));
                            break;
                        case "KEYWORDS":
                        case "DC.SUBJECT":
                            page.Keywords = HttpUtility.HtmlDecode(content.Value);
                            break;
                        case "AUTHOR":
                        case "DC.CREATOR":
                            page.Author = HttpUtility.HtmlDecode(content.Value);
                            break;
                        case "DC.DATE":
                            // The raw date text replaces the header date set earlier in FindPages.
                            page.LastModified = content.Value;
                            break;
                    }
                }
            }

            // load comments
            XPathNavigator comments = navigator.SelectSingleNode("//xml[@id='comments']");
            if (comments != null)
            {
                CommentBlock block = CommentBlock.Parse(comments.InnerXml, CommentModel);
                page.Description = block.Summary;
                page.Remarks = block.Remarks;
            }
        }

        /// <summary>
        /// Works out a media type label and source URL for each object, embed and applet element,
        /// and adds internal media not yet known to the site-wide map.
        /// </summary>
        private void FindMedia(System.Xml.XPath.XPathNavigator navigator, WebsitePage page)
        {
            Dictionary<string, string> pages = new Dictionary<string, string>();
            Uri baseUrl = new Uri(page.Url);
            page.Media = new List<WebsiteReference>();

            // find embedded media
            XPathNodeIterator iter = navigator.Select(
                "//*[local-name() = 'object' or local-name() = 'embed' or local-name() = 'applet']");
            while (iter.MoveNext())
            {
                String type = null;
                String url = null;
                String classid = GetAttribute(iter.Current, "classid");
                String concrete = GetAttribute(iter.Current, "type");
                String title = GetAttribute(iter.Current, "title");

                // encode applet as object
                if (iter.Current.Name == "applet")
                {
                    // For applets the code attribute is the URL, and alt serves as title when
                    // title is absent.
                    type = "Java Applet";
                    url = GetAttribute(iter.Current, "code");
                    if (title == null) title = GetAttribute(iter.Current, "alt");
                }
                else if (iter.Current.Name == "object")
                {
                    if (classid != null)
                    {
                        // Each listed classid gives a type label and names the param element that
                        // holds the source URL.
                        switch (classid.ToUpper())
                        {
                            case @"CLSID:6BF52A52-394A-11D3-B153-00C04F79FAA6":
                                type = "Windows Media";
                                url = GetObjectParameter(iter.Current, "URL");
                                break;
                            case @"CLSID:22D6F312-B0F6-11D0-94AB-0080C74C7E95":
                                type = "Windows Media";
                                url = GetObjectParameter(iter.Current, "FILENAME");
                                break;
                            case @"CLSID:D27CDB6E-AE6D-11CF-96B8-444553540000":
                                type = "Shockwave/Flash";
                                url = GetObjectParameter(iter.Current, "MOVIE");
                                break;
                            case @"CLSID:02BF25D5-8C17-4B23-BC80-D3488ABDDC6B":
                                type = "Quicktime";
                                url = GetObjectParameter(iter.Current, "SRC");
                                break;
                            case @"CLSID:CFCDAA03-8BE4-11CF-B84B-0020AFBBCCFA":
                                type = "Real Audio";
                                url = GetObjectParameter(iter.Current, "SRC");
                                break;
                            case @"CLSID:8AD9C840-044E-11D1-B3E9-00805F499D93":
                                type = "Java Applet";
                                url = GetObjectParameter(iter.Current, "CODE");
                                break;
                            default:
                                if (classid.ToUpper().StartsWith("CLSID:CAFEEFAC-") && classid.ToUpper().EndsWith(@"-ABCDEFFEDCBA"))
                                {
                                    type = "Java Applet";
                                    url = GetObjectParameter(iter.Current, "CODE");
                                }
                                break;
                        }
                    }
                    // The type attribute is consulted only when the classid gave no type.
                    if (type == null && concrete != null)
                    {
                        switch (concrete.ToLower())
                        {
                            case "video/x-ms-wmv":
                            case "application/x-mplayer2":
                                type = "Windows Media";
                                url = GetObjectParameter(iter.Current, "SRC");
                                break;
                            case "application/x-shockwave-flash":
                                type = "Shockwave/Flash";
                                url = GetObjectParameter(iter.Current, "MOVIE");
                                break;
                            case "video/quicktime":
                                type = "Quicktime";
                                url = GetObjectParameter(iter.Current, "SRC");
                                break;
                            case "audio/x-pn-realaudio-plugin":
                                type = "Real Audio";
                                url = GetObjectParameter(iter.Current, "SRC");
                                break;
                            default:
                                if (concrete.ToLower().StartsWith("application/x-silverlight"))
                                {
                                    type = "Silverlight";
                                    url = GetObjectParameter(iter.Current, "SOURCE");
                                }
                                else if (concrete.ToLower().StartsWith("application/x-java-applet"))
                                {
                                    type = "Java Applet";
                                    url = GetObjectParameter(iter.Current, "CODE");
                                }
                                break;
                        }
                    }
                    if (type == null) type = "Unknown";
                    if (url == null)
                    {
                        // The data attribute is used as a fallback only when it is an absolute
                        // http or https URL.
                        url = GetAttribute(iter.Current, "data");
                        if (url != null && !url.StartsWith("http:") && !url.StartsWith("https:"))
                            url = null;
                    }
                }
                else if (iter.Current.Name == "embed")
                {
                    url = GetAttribute(iter.Current, "src");
                    if (concrete == null && url != null)
                    {
                        // Media names are root-relative, the same form MakeReference produces for
                        // internal URLs.
                        String resourceName = mRootUri.MakeRelativeUri(new Uri(baseUrl, url)).ToString();
                        if (mMediaMap.ContainsKey(resourceName.ToLower()))
                        {
                            type = mMediaMap[resourceName.ToLower()].MediaType;
                        }
                        else
                        {
                            // With no type attribute, a header query supplies the content type
                            // that the switch below maps to a label.
                            HttpWebResponse response = GetContentDetails(new Uri(baseUrl, url).ToString());
                            concrete = response.ContentType;
                        }
                    }
                    if (concrete != null)
                    {
                        switch (concrete.ToLower())
                        {
                            case "video/x-ms-wmv":
                            case "application/x-mplayer2":
                                type = "Windows Media";
                                break;
                            case "application/x-shockwave-flash":
                                type = "Shockwave/Flash";
                                break;
                            case "video/quicktime":
                                type = "Quicktime";
                                break;
                            case "audio/x-pn-realaudio-plugin":
                                type = "Real Audio";
                                break;
                            default:
                                if (concrete.ToLower().StartsWith("application/x-silverlight"))
                                    type = "Silverlight";
                                else if (concrete.ToLower().StartsWith("application/x-java-applet"))
                                    type = "Java Applet";
                                break;
                        }
                    }
                    else
                    {
                        type = "Unknown";
                    }
                }

                // Elements that yield no URL are left out.
                if (url != null)
                {
                    WebsiteReference media = MakeReference(baseUrl, url, title, type);
                    if (media != null && !pages.ContainsKey(media.Name.ToLower()))
                    {
                        pages.Add(media.Name.ToLower(), null);
                        page.Media.Add(media);
                        if (!media.External && !mMediaMap.ContainsKey(media.Name.ToLower()))
                        {
                            WebsiteEmbeddedMedia m = new WebsiteEmbeddedMedia();
                            m.Name = media.Name;
                            m.Url = media.Url;
                            m.MediaType = type;
                            // The site-wide media entry takes its description from the title of
                            // the first page that referenced it.
                            m.Description = new DocBookFragment(media.Tooltip);
                            mMediaMap.Add(media.Name.ToLower(), m);
                        }
                    }
                }
            }
            page.Media.Sort();
        }

        /// <summary>
        /// Finds a child param element by name without regard to case, by uppercasing both sides,
        /// and returns its value; a blank or missing value gives null.
        /// </summary>
        private String GetObjectParameter(XPathNavigator obj, String name)
        {
            XPathNavigator attr = obj.SelectSingleNode("param[translate(@name,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ') = '" + name.ToUpper() + "']/@value");
            if (attr != null && attr.Value.Trim().Length > 0)
                return attr.Value;
            else
                return null;
        }

        /// <summary>
        /// Returns the HTML-decoded attribute value, or null when the attribute is absent or
        /// contains only whitespace.
        /// </summary>
        private String GetAttribute(XPathNavigator element, String name)
        {
            XPathNavigator href = element.SelectSingleNode("@" + name);
            if (href != null && href.Value.Trim().Length > 0)
                return HttpUtility.HtmlDecode(href.Value);
            else
                return null;
        }
        
        /// <summary>
        /// Turns an href or src value into a reference with an absolute URL and a name; null means
        /// the value should be ignored.
        /// </summary>
        private WebsiteReference MakeReference(Uri baseUrl, String name, String tooltip, String type)
        {
            WebsiteReference link = new WebsiteReference();
            try
            {
                // ignore in-page links
                if (name.StartsWith("#"))
                    return null;

                // cut page anchor
                int index = name.IndexOf("#");
                // "page.aspx#sec" becomes "page.aspx", while a value that is only a fragment
                // returns null above.
                if (index != -1)
                    name = name.Substring(0, index);
                name = name.Trim();

                // build absolute URL
                Uri newUrl = new Uri(baseUrl, name);

                // skip javascript urls
                if (newUrl.Scheme != "http" && newUrl.Scheme != "https")
                    return null;
                
                // skip web resource handlers
                if (newUrl.AbsolutePath.EndsWith("/WebResource.axd"))
                    return null;
                // Relative values are resolved against the URL of the page being parsed; schemes
                // such as javascript: or mailto: are dropped, as are WebResource.axd handlers.
                link.Url = newUrl.AbsoluteUri;

                // process URL
                if (newUrl.AbsoluteUri.StartsWith(mRootUri.AbsoluteUri))
                {
                    // Inside the root the name is the page-style name, with redirects applied; a
                    // redirect to another site gives an absolute name, which makes the reference
                    // external.
                    link.Name = MakePageName(newUrl);
                    link.External = false;

                    // check for redirect
                    if (mRedirectMap.ContainsKey(link.Name))
                        link.Name = mRedirectMap[link.Name];  
                    if (link.Name.Length > 0)
                    {
                        if (link.Name.StartsWith("http:") || link.Name.StartsWith("https:"))
                            link.External = true;
                    }
                }
                else
                {
                    // Outside the root the absolute URL itself is the name.
                    link.Name = newUrl.AbsoluteUri;
                    link.External = true;
                }

                link.Tooltip = tooltip;
                link.ReferenceType = type;
                return link;
            }
            catch (UriFormatException)
            {
                // bad link
                return null;
            }
        }

        /// <summary>
        /// Asks for headers only, with a HEAD request. When the server answers 403 to that, the
        /// request is repeated with a normal GET; any other error is rethrown.
        /// </summary>
        private HttpWebResponse GetContentDetails(String url)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = CreateRequest(url);
                request.Method = "HEAD";
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (WebException e)
            {
                // some sites do not allow direct queries, use page query instead
                response = e.Response as HttpWebResponse;
                if (response != null && response.StatusCode == HttpStatusCode.Forbidden)
                {
                    HttpWebRequest request = CreateRequest(url);
                    response = request.GetResponse() as HttpWebResponse;
                }
                else
                    throw;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The returned response has already been closed; the callers in this class read
                // only its header properties.
                if (response != null) response.Close();
            }
            return response;
        }

        /// <summary>
        /// Loads a URL in the browser while pumping messages, waits for a possible redirect and a
        /// configured extra delay, and returns the URL the browser ended on.
        /// </summary>
        public Uri NavigateBrowser(Uri url)
        {           
            mRedirectInprogress = false;
            mLoadInprogress = true;

            // attempt to load the page with increasing timeout
            for (int i = 0; i < 5; ++i)
            {
                mBrowser.Navigate(url.AbsoluteUri);
            
                // wait for page load
                for (int w = 0; w < 250 + i * 120 * i; ++w)
                {
                    // DoEvents lets the browser's events run on this thread; without it
                    // DocumentCompleted would never clear the flag.
                    Application.DoEvents();
                    Thread.Sleep(40);
                    Application.DoEvents();
                    if (!mLoadInprogress) break;
                }
                if (!mLoadInprogress) break;
            }

            // wait for possible redirect
            for (int c = 0; c < 5; ++c)
            {
                Thread.Sleep(20);
                Application.DoEvents();
                if (mRedirectInprogress) break;
            }
            // a navigation whose document never completes (a download, a stalled page) is waited
            // for no longer than the first load attempt
            for (int w = 0; mRedirectInprogress && w < 500; ++w)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }

            // adjustable delay (milliseconds) for AJAX
            for (int lapse = Convert.ToInt32(PageWaitTime * 1000.0 / 20.0), i = 0; i < lapse; ++i)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }

            // process redirect
            return mBrowser.Url;
        }

        /// <summary>
        /// Copies the browser window at its current size into a new 24-bit bitmap that the caller
        /// owns.
        /// </summary>
        public Bitmap GetScreenshot()
        {
            Bitmap image = new Bitmap(mBrowser.Width, mBrowser.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gfx = Graphics.FromImage(image);
            IntPtr hdcDest = gfx.GetHdc();
            IntPtr hdcSrc = mBrowser.Handle;
            hdcSrc.ToInt32();
            // Flag 0 asks PrintWindow for the whole window, which includes the browser's client
            // area at the configured screen size.
            PrintWindow(hdcSrc, hdcDest, 0);
            gfx.ReleaseHdc(hdcDest);
            gfx.Flush();
            return image;
        }
    }
}
