/*
 * Forwards each browser window event to a delegate stored in a field, or does nothing if that
 * delegate is null. onhelp is the only method that returns a value: the delegate's result, or
 * false when no delegate is set. The constructor sets m_dwCookie to zero and clears every
 * delegate, so no event reaches a handler until its delegate field is assigned.
 */
using System.Runtime.InteropServices;

namespace mshtml
{
    [ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class HTMLWindowEvents_SinkHelper
	{
        public void onafterprint() 
        { 
            // The null check comes first, so a window event with no handler returns without doing
            // anything.
            if (m_onafterprintDelegate != null) m_onafterprintDelegate();
            return;
        }
        public void onbeforeprint() 
        { 
            if (m_onbeforeprintDelegate != null) m_onbeforeprintDelegate();
            return;
        }
        public void onbeforeunload() 
        { 
            if (m_onbeforeunloadDelegate != null) m_onbeforeunloadDelegate();
            return;
        }
        public void onscroll() 
        { 
            if (m_onscrollDelegate != null) m_onscrollDelegate();
            return;
        }
        public void onresize() 
        { 
            if (m_onresizeDelegate != null) m_onresizeDelegate();
            return;
        }
        public void onerror(string  param0, string  param1, int param2) 
        { 
            // The three arguments are passed on unchanged and in the same order.
            if (m_onerrorDelegate != null) m_onerrorDelegate(param0, param1, param2);
            return;
        }
        public void onblur() 
        { 
            if (m_onblurDelegate != null) m_onblurDelegate();
            return;
        }
        public void onfocus() 
        { 
            if (m_onfocusDelegate != null) m_onfocusDelegate();
            return;
        }
        public bool onhelp()
        {
            // The handler's result is returned to the caller as is; without a handler the method
            // returns false.
            if (m_onhelpDelegate != null) return m_onhelpDelegate();
            return false;
        }
        public void onunload()
        {
            if (m_onunloadDelegate != null) m_onunloadDelegate();
            return;
        }
        public void onload()
        {
            if (m_onloadDelegate != null) m_onloadDelegate();
            return;
        }
		//constructor
		internal HTMLWindowEvents_SinkHelper()
		{
			// Starts at zero.
			m_dwCookie = 0;
			m_onafterprintDelegate = null;
			m_onbeforeprintDelegate = null;
			m_onbeforeunloadDelegate = null;
			m_onscrollDelegate = null;
			m_onresizeDelegate = null;
			m_onerrorDelegate = null;
			m_onblurDelegate = null;
			m_onfocusDelegate = null;
			m_onhelpDelegate = null;
			m_onunloadDelegate = null;
			m_onloadDelegate = null;
		}
	}
}
