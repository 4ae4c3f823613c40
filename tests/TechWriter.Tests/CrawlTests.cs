/*
 * Serves a fixed little site from an HttpListener on a free local port, with a background thread
 * answering each request, and crawls it with GenericSource. The site has pages, a stylesheet, a
 * script, a Flash file, a PNG and one redirect. Each test gets its own listener from the
 * constructor, and Dispose closes it, which also ends the serving thread. Crawl sets the shared
 * settings, lets the test change them, then loads the source into the given project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Jaltetor.TechWriter.Website;
using Xunit;

namespace TechWriter.Tests
{
    // Crawls a small website served from HttpListener through GenericSource, as the source wizard and F5 do.
    public class CrawlTests : IDisposable
    {
        /// <summary>
        /// PNG data served as i.png; the crawl test expects it read as 640 by 480 with a 320-wide
        /// thumbnail.
        /// </summary>
        private const string Png640x480 = "iVBORw0KGgoAAAANSUhEUgAAAoAAAAHgAQAAAAAdquFJAAAAPUlEQVR42u3BAQ0AAADCoPdPbQ43oAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAADgzwCX4AABS8wbSgAAAABJRU5ErkJggg==";

        /// <summary>
        /// Maps a request path to its content type and body. Home links to a.html with an extra
        /// parameter, to old.html, which is redirected, and to /out.html above the site root;
        /// a.html links to b.html and b.html to c.html, so c.html is at depth 3.
        /// </summary>
        private static readonly Dictionary<string, string[]> Site = new Dictionary<string, string[]>
        {
            { "/site/", new[] { "text/html", "<html><head><title>Home</title><link type='text/css' rel='stylesheet' href='s.css'>" +
                "<script type='text/javascript' src='j.js'></script></head><body><xml id='comments'>Home summary.</xml>" +
                "<img src='i.png' alt='Logo'><embed src='m.swf' type='application/x-shockwave-flash'>" +
                "<a href='a.html?id=7&amp;x=1'>A</a> <a href='old.html'>Old</a> <a href='/out.html'>Out</a></body></html>" } },
            { "/site/a.html", new[] { "text/html", "<title>A</title><meta name='description' content='Page A.'><a href='b.html'>B</a>" } },
            { "/site/b.html", new[] { "text/html", "<title>B</title><a href='c.html'>C</a>" } },
            { "/site/c.html", new[] { "text/html", "<title>C</title>" } },
            { "/site/new.html", new[] { "text/html", "<title>New</title>" } },
            { "/site/extra.html", new[] { "text/html", "<title>Extra</title>" } },
            { "/out.html", new[] { "text/html", "<title>Out</title>" } },
            { "/site/s.css", new[] { "text/css", "/* Site styles. */\nbody { color: black }" } },
            { "/site/j.js", new[] { "text/javascript", "// Site script.\nvar x = 1;" } },
            { "/site/m.swf", new[] { "application/x-shockwave-flash", "FWS" } },
        };

        private readonly HttpListener mListener = new HttpListener();
        private readonly string mRoot;

        public CrawlTests()
        {
            // The prefix ends in a slash, as HttpListener requires.
            mRoot = "http://127.0.0.1:" + TestPaths.FreePort() + "/";
            mListener.Prefixes.Add(mRoot);
            mListener.Start();
            // A background thread, so a loop still blocked in GetContext does not keep the test
            // run alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            mListener.Close();
        }

        private void Serve()
        {
            while (mListener.IsListening)
            {
                HttpListenerContext context;
                // Closing the listener in Dispose makes GetContext throw, which ends the loop.
                try { context = mListener.GetContext(); } catch (Exception) { return; }
                string path = context.Request.Url.AbsolutePath;
                HttpListenerResponse response = context.Response;
                string[] file;
                byte[] body = new byte[0];
                // old.html answers with a redirect to new.html, so the crawl names that page
                // new.html.
                if (path == "/site/old.html")
                    response.Redirect(mRoot + "site/new.html");
                else if (path == "/site/i.png")
                {
                    response.ContentType = "image/png";
                    body = Convert.FromBase64String(Png640x480);
                }
                else if (Site.TryGetValue(path, out file))
                {
                    response.ContentType = file[0];
                    body = Encoding.UTF8.GetBytes(file[1]);
                }
                else
                    response.StatusCode = 404;
                // The length is set on every answer, including the empty redirect and 404 bodies;
                // HEAD requests get headers only.
                response.ContentLength64 = body.Length;
                if (context.Request.HttpMethod != "HEAD") response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }

        internal GenericSource Crawl(Action<GenericSource> options, WebsiteProject project)
        {
            GenericSource source = new GenericSource();
            source.Name = "Test";
            source.RootPath = mRoot + "site/";
            source.HomePage = mRoot + "site/";
            source.OtherUrls.Add(mRoot + "site/extra.html");
            // With id as the dynamic parameter, a.html?id=7&x=1 is kept as a.html?id=7, the name
            // the tests expect.
            source.DynamicParameter = "id";
            source.PageWaitTime = 0;
            // options runs after the defaults above, so a test can override any of them before
            // Load.
            options(source);
            source.Load(project);
            return source;
        }

        private static string[] PageNames(GenericSource source)
        {
            // Names are sorted so the comparisons do not depend on crawl order.
            return source.Pages.Select(p => p.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void LoadFindsPagesAndResources()
        {
            WebsiteProject project = new WebsiteProject();
            GenericSource source = Crawl(s => { }, project);

            // depth 2 stops before c.html; the redirect is named by its target; out.html is outside the root path
            Assert.Equal(new[] { "/", "a.html?id=7", "b.html", "extra.html", "new.html" }, PageNames(source));
            WebsitePage home = source.Pages.Single(p => p.Name == "/");
            WebsitePage a = source.Pages.Single(p => p.Name == "a.html?id=7");
            Assert.Equal("Home", home.PageTitle);
            Assert.Contains("Home summary.", home.Description.InnerText);
            Assert.Contains("Page A.", a.Description.InnerText);
            Assert.Equal(1, a.Depth);
            // The link outside the root path keeps its full URL and is marked External.
            Assert.Equal(new[] { "a.html?id=7", "new.html", mRoot + "out.html" }, home.Links.Select(l => l.Name).ToArray());
            Assert.True(home.Links[2].External);
            Assert.NotNull(home.ScreenshotId);

            WebsiteImage image = source.Images.Single();
            Assert.Equal("i.png", image.Name);
            Assert.Equal(new[] { 640, 480 }, new[] { image.Width, image.Height });
            Assert.Equal("PNG", image.ImageType);
            // The thumbnail lives in the project's image cache, found by ThumbnailId, at half the
            // 640 width.
            Assert.Equal(320, project.ImageCache.GetImage(image.ThumbnailId).Width);

            Assert.Contains("Site styles.", source.StyleSheets.Single(s => s.Name == "s.css").Description.InnerText);
            WebsiteScript script = source.Scripts.Single(s => s.Name == "j.js");
            Assert.Equal("JavaScript", script.ScriptLanguage);
            Assert.Contains("Site script.", script.Description.InnerText);
            Assert.Equal("Shockwave/Flash", source.Media.Single(m => m.Name == "m.swf").MediaType);
        }

        [Fact]
        public void LoadHonoursCrawlLimits()
        {
            // Breadth 1 keeps a.html but drops old.html and so new.html; depth 3 reaches c.html;
            // with crawling off, only the home page and OtherUrls are loaded.
            GenericSource narrow = Crawl(s => s.PageCrawlBreadth = 1, new WebsiteProject());
            Assert.Equal(new[] { "/", "a.html?id=7", "b.html", "extra.html" }, PageNames(narrow));

            GenericSource deep = Crawl(s => s.PageCrawlDepth = 3, new WebsiteProject());
            Assert.Contains("c.html", PageNames(deep));

            GenericSource listed = Crawl(s => s.EnablePageCrawling = false, new WebsiteProject());
            Assert.Equal(new[] { "/", "extra.html" }, PageNames(listed));
        }

        [Fact]
        public void VerifyReturnsHomePageOrNotAvailable()
        {
            // the wizard's Test Settings: a preview of the home page, or "Home page could not be found."
            GenericSource source = new GenericSource();
            source.RootPath = source.HomePage = mRoot + "site/";
            WebsitePage home = (WebsitePage)source.Verify(new WebsiteProject()).Single();
            Assert.Equal("Home", home.PageTitle);
            Assert.NotNull(home.ScreenshotId);

            // With nothing expected to answer at this address, Verify still returns one page,
            // marked NotAvailable, instead of throwing.
            source.RootPath = source.HomePage = "http://127.0.0.1:9/";
            Assert.True(((WebsitePage)source.Verify(new WebsiteProject()).Single()).NotAvailable);
        }
    }
}
