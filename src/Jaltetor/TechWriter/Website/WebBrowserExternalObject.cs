using System;
using System.Runtime.InteropServices;

namespace Jaltetor.TechWriter.Website
{
    /// <summary>
    /// The object a crawled page's scripts reach as window.external; it offers them nothing.
    /// </summary>
    [ComVisible(true)]
    public class WebBrowserExternalObject
    {
    }
}
