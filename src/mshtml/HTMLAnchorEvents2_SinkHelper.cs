/*
 * Receives HTMLAnchorEvents2 calls through the interface this class implements and hands each one
 * to its own per-event delegate field, passing the IHTMLEventObj through unchanged. Bool methods
 * return the delegate's result, or false when that delegate is null. Void methods invoke their
 * delegate if it is set and otherwise return with no effect. The delegate fields and m_dwCookie
 * are written from outside these methods: the constructor clears them all, and an event reaches a
 * handler only after its field is assigned. ClassInterfaceType.None means COM sees only the
 * implemented event interface, not a generated class interface.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;


    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLAnchorEvents2_SinkHelper : HTMLAnchorEvents2
    {
        /// <summary>
        /// Returns the handler's bool unchanged. With no handler the result is false, the same
        /// value a handler returning false gives, so a caller cannot tell the two cases apart.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj param0)
        {
            return m_onmousewheelDelegate != null ? m_onmousewheelDelegate(param0) : false;
        }

        /// <summary>
        /// Nothing is caught here, so an exception thrown by the handler propagates to whoever
        /// raised the event.
        /// </summary>
        public void onresizeend(IHTMLEventObj param0)
        {
            if (m_onresizeendDelegate != null) {
                m_onresizeendDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// The start and end of a resize are separate fields. Setting a handler for onresizeend
        /// leaves this method returning false until m_onresizestartDelegate is also assigned.
        /// </summary>
        public bool onresizestart(IHTMLEventObj param0)
        {
            return m_onresizestartDelegate != null ? m_onresizestartDelegate(param0) : false;
        }

        /// <summary>
        /// Whether a method returns bool or void follows the HTMLAnchorEvents2 signature it
        /// implements. Changing it here without the interface would break the implementation.
        /// </summary>
        public void onmoveend(IHTMLEventObj param0)
        {
            if (m_onmoveendDelegate != null) {
                m_onmoveendDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// If the delegate combines several handlers, C# runs them all in order and only the last
        /// one's bool comes back.
        /// </summary>
        public bool onmovestart(IHTMLEventObj param0)
        {
            return m_onmovestartDelegate != null ? m_onmovestartDelegate(param0) : false;
        }

        /// <summary>
        /// The IHTMLEventObj is forwarded as the same reference, so the handler reads the event's
        /// data from that object.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj param0)
        {
            return m_oncontrolselectDelegate != null ? m_oncontrolselectDelegate(param0) : false;
        }

        /// <summary>
        /// A null delegate makes this a no-op. Assigning or clearing the field takes effect on the
        /// next event.
        /// </summary>
        public void onmove(IHTMLEventObj param0)
        {
            if (m_onmoveDelegate != null) {
                m_onmoveDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// The onfocusout and onfocusin fields are independent. A handler on one says nothing about
        /// the other.
        /// </summary>
        public void onfocusout(IHTMLEventObj param0)
        {
            if (m_onfocusoutDelegate != null) {
                m_onfocusoutDelegate(param0);
                return;
            }
        }

        public void onfocusin(IHTMLEventObj param0)
        {
            if (m_onfocusinDelegate != null) {
                m_onfocusinDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// onactivate is void, while its before-variants return bool. Only the before-events pass a
        /// handler's result back.
        /// </summary>
        public void onactivate(IHTMLEventObj param0)
        {
            if (m_onactivateDelegate != null) {
                m_onactivateDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// With no handler this returns false, exactly as when a handler is attached and returns
        /// false.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj param0)
        {
            return m_onbeforedeactivateDelegate != null ? m_onbeforedeactivateDelegate(param0) : false;
        }

        public void ondeactivate(IHTMLEventObj param0)
        {
            if (m_ondeactivateDelegate != null) {
                m_ondeactivateDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// Same pattern as onbeforedeactivate, but read from its own field.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj param0)
        {
            return m_onbeforeactivateDelegate != null ? m_onbeforeactivateDelegate(param0) : false;
        }

        public void onmouseleave(IHTMLEventObj param0)
        {
            if (m_onmouseleaveDelegate != null) {
                m_onmouseleaveDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// The mouse enter and leave methods forward without a return value. Nothing the handler
        /// computes reaches the caller.
        /// </summary>
        public void onmouseenter(IHTMLEventObj param0)
        {
            if (m_onmouseenterDelegate != null) {
                m_onmouseenterDelegate(param0);
                return;
            }
        }

        public void onpage(IHTMLEventObj param0)
        {
            if (m_onpageDelegate != null) {
                m_onpageDelegate(param0);
                return;
            }
        }

        public void onlayoutcomplete(IHTMLEventObj param0)
        {
            if (m_onlayoutcompleteDelegate != null) {
                m_onlayoutcompleteDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// onreadystatechange uses its own delegate field here. It is separate from the one in
        /// HTMLNamespaceEvents_SinkHelper, though both have the same name.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj param0)
        {
            if (m_onreadystatechangeDelegate != null) {
                m_onreadystatechangeDelegate(param0);
                return;
            }
        }

        public void oncellchange(IHTMLEventObj param0)
        {
            if (m_oncellchangeDelegate != null) {
                m_oncellchangeDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// The row and cell change notifications are void, so a handler can observe these changes
        /// but returns nothing through this method.
        /// </summary>
        public void onrowsinserted(IHTMLEventObj param0)
        {
            if (m_onrowsinsertedDelegate != null) {
                m_onrowsinsertedDelegate(param0);
                return;
            }
        }

        public void onrowsdelete(IHTMLEventObj param0)
        {
            if (m_onrowsdeleteDelegate != null) {
                m_onrowsdeleteDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// Context menu and the clipboard methods below return the handler's bool, or false when
        /// the handler is null.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj param0)
        {
            return m_oncontextmenuDelegate != null ? m_oncontextmenuDelegate(param0) : false;
        }

        public bool onpaste(IHTMLEventObj param0)
        {
            return m_onpasteDelegate != null ? m_onpasteDelegate(param0) : false;
        }

        /// <summary>
        /// Each before-event has its own field. Setting only m_onpasteDelegate leaves this method
        /// returning false.
        /// </summary>
        public bool onbeforepaste(IHTMLEventObj param0)
        {
            return m_onbeforepasteDelegate != null ? m_onbeforepasteDelegate(param0) : false;
        }

        public bool oncopy(IHTMLEventObj param0)
        {
            return m_oncopyDelegate != null ? m_oncopyDelegate(param0) : false;
        }

        public bool onbeforecopy(IHTMLEventObj param0)
        {
            return m_onbeforecopyDelegate != null ? m_onbeforecopyDelegate(param0) : false;
        }

        public bool oncut(IHTMLEventObj param0)
        {
            return m_oncutDelegate != null ? m_oncutDelegate(param0) : false;
        }

        /// <summary>
        /// Like onbeforecopy and onbeforepaste, this reads only m_onbeforecutDelegate and does not
        /// fall back to the oncut handler.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj param0)
        {
            return m_onbeforecutDelegate != null ? m_onbeforecutDelegate(param0) : false;
        }

        /// <summary>
        /// The drop, drag-over and drag-enter methods return bool, but drag-leave and drag-end do
        /// not. Check each signature before wiring a handler.
        /// </summary>
        public bool ondrop(IHTMLEventObj param0)
        {
            return m_ondropDelegate != null ? m_ondropDelegate(param0) : false;
        }

        public void ondragleave(IHTMLEventObj param0)
        {
            if (m_ondragleaveDelegate != null) {
                m_ondragleaveDelegate(param0);
                return;
            }
        }

        public bool ondragover(IHTMLEventObj param0)
        {
            return m_ondragoverDelegate != null ? m_ondragoverDelegate(param0) : false;
        }

        public bool ondragenter(IHTMLEventObj param0)
        {
            return m_ondragenterDelegate != null ? m_ondragenterDelegate(param0) : false;
        }

        public void ondragend(IHTMLEventObj param0)
        {
            if (m_ondragendDelegate != null) {
                m_ondragendDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// ondrag returns the bool of m_ondragDelegate. ondragstart further down reads a separate
        /// field.
        /// </summary>
        public bool ondrag(IHTMLEventObj param0)
        {
            return m_ondragDelegate != null ? m_ondragDelegate(param0) : false;
        }

        /// <summary>
        /// The resize, blur, focus, scroll and property-change notifications are void and run only
        /// when their delegate is set.
        /// </summary>
        public void onresize(IHTMLEventObj param0)
        {
            if (m_onresizeDelegate != null) {
                m_onresizeDelegate(param0);
                return;
            }
        }

        public void onblur(IHTMLEventObj param0)
        {
            if (m_onblurDelegate != null) {
                m_onblurDelegate(param0);
                return;
            }
        }

        public void onfocus(IHTMLEventObj param0)
        {
            if (m_onfocusDelegate != null) {
                m_onfocusDelegate(param0);
                return;
            }
        }

        public void onscroll(IHTMLEventObj param0)
        {
            if (m_onscrollDelegate != null) {
                m_onscrollDelegate(param0);
                return;
            }
        }

        public void onpropertychange(IHTMLEventObj param0)
        {
            if (m_onpropertychangeDelegate != null) {
                m_onpropertychangeDelegate(param0);
                return;
            }
        }

        public void onlosecapture(IHTMLEventObj param0)
        {
            if (m_onlosecaptureDelegate != null) {
                m_onlosecaptureDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// The dataset notifications only forward. A null field makes the call a no-op.
        /// </summary>
        public void ondatasetcomplete(IHTMLEventObj param0)
        {
            if (m_ondatasetcompleteDelegate != null) {
                m_ondatasetcompleteDelegate(param0);
                return;
            }
        }

        public void ondataavailable(IHTMLEventObj param0)
        {
            if (m_ondataavailableDelegate != null) {
                m_ondataavailableDelegate(param0);
                return;
            }
        }

        public void ondatasetchanged(IHTMLEventObj param0)
        {
            if (m_ondatasetchangedDelegate != null) {
                m_ondatasetchangedDelegate(param0);
                return;
            }
        }

        public void onrowenter(IHTMLEventObj param0)
        {
            if (m_onrowenterDelegate != null) {
                m_onrowenterDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// Among the data-binding events, onrowexit, onerrorupdate and onbeforeupdate return bool,
        /// while onrowenter and onafterupdate are void.
        /// </summary>
        public bool onrowexit(IHTMLEventObj param0)
        {
            return m_onrowexitDelegate != null ? m_onrowexitDelegate(param0) : false;
        }

        public bool onerrorupdate(IHTMLEventObj param0)
        {
            return m_onerrorupdateDelegate != null ? m_onerrorupdateDelegate(param0) : false;
        }

        public void onafterupdate(IHTMLEventObj param0)
        {
            if (m_onafterupdateDelegate != null) {
                m_onafterupdateDelegate(param0);
                return;
            }
        }

        public bool onbeforeupdate(IHTMLEventObj param0)
        {
            return m_onbeforeupdateDelegate != null ? m_onbeforeupdateDelegate(param0) : false;
        }

        public bool ondragstart(IHTMLEventObj param0)
        {
            return m_ondragstartDelegate != null ? m_ondragstartDelegate(param0) : false;
        }

        public void onfilterchange(IHTMLEventObj param0)
        {
            if (m_onfilterchangeDelegate != null) {
                m_onfilterchangeDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// Returns false when no handler is attached, like every other bool method in this class.
        /// </summary>
        public bool onselectstart(IHTMLEventObj param0)
        {
            return m_onselectstartDelegate != null ? m_onselectstartDelegate(param0) : false;
        }

        /// <summary>
        /// Each mouse button and movement method reads its own field, so handlers can be attached
        /// to any subset.
        /// </summary>
        public void onmouseup(IHTMLEventObj param0)
        {
            if (m_onmouseupDelegate != null) {
                m_onmouseupDelegate(param0);
                return;
            }
        }

        public void onmousedown(IHTMLEventObj param0)
        {
            if (m_onmousedownDelegate != null) {
                m_onmousedownDelegate(param0);
                return;
            }
        }

        public void onmousemove(IHTMLEventObj param0)
        {
            if (m_onmousemoveDelegate != null) {
                m_onmousemoveDelegate(param0);
                return;
            }
        }

        public void onmouseover(IHTMLEventObj param0)
        {
            if (m_onmouseoverDelegate != null) {
                m_onmouseoverDelegate(param0);
                return;
            }
        }

        public void onmouseout(IHTMLEventObj param0)
        {
            if (m_onmouseoutDelegate != null) {
                m_onmouseoutDelegate(param0);
                return;
            }
        }

        public void onkeyup(IHTMLEventObj param0)
        {
            if (m_onkeyupDelegate != null) {
                m_onkeyupDelegate(param0);
                return;
            }
        }

        public void onkeydown(IHTMLEventObj param0)
        {
            if (m_onkeydownDelegate != null) {
                m_onkeydownDelegate(param0);
                return;
            }
        }

        /// <summary>
        /// onkeypress returns the handler's bool, but onkeydown and onkeyup above only forward.
        /// </summary>
        public bool onkeypress(IHTMLEventObj param0)
        {
            return m_onkeypressDelegate != null ? m_onkeypressDelegate(param0) : false;
        }

        public bool ondblclick(IHTMLEventObj param0)
        {
            return m_ondblclickDelegate != null ? m_ondblclickDelegate(param0) : false;
        }

        /// <summary>
        /// Click, double-click and help all use the bool pattern. With a null field, false is
        /// returned without any call being made.
        /// </summary>
        public bool onclick(IHTMLEventObj param0)
        {
            return m_onclickDelegate != null ? m_onclickDelegate(param0) : false;
        }

        public bool onhelp(IHTMLEventObj param0)
        {
            return m_onhelpDelegate != null ? m_onhelpDelegate(param0) : false;
        }

        // Internal constructor
        internal HTMLAnchorEvents2_SinkHelper()
        {
            // These assignments restore the values C# already gives new fields. The helper starts
            // with cookie 0 and no handlers until something writes them.
            m_dwCookie = 0;
            m_onmousewheelDelegate = null;
            m_onresizeendDelegate = null;
            m_onresizestartDelegate = null;
            m_onmoveendDelegate = null;
            m_onmovestartDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmoveDelegate = null;
            m_onfocusoutDelegate = null;
            m_onfocusinDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_ondeactivateDelegate = null;
            m_onactivateDelegate = null;
            m_onmouseleaveDelegate = null;
            m_onmouseenterDelegate = null;
            m_onpageDelegate = null;
            m_onlayoutcompleteDelegate = null;
            m_onreadystatechangeDelegate = null;
            m_oncellchangeDelegate = null;
            m_onrowsinsertedDelegate = null;
            m_onrowsdeleteDelegate = null;
            m_oncontextmenuDelegate = null;
            m_onpasteDelegate = null;
            m_onbeforepasteDelegate = null;
            m_oncopyDelegate = null;
            m_onbeforecopyDelegate = null;
            m_oncutDelegate = null;
            m_onbeforecutDelegate = null;
            m_ondropDelegate = null;
            m_ondragleaveDelegate = null;
            m_ondragoverDelegate = null;
            m_ondragenterDelegate = null;
            m_ondragendDelegate = null;
            m_ondragDelegate = null;
            m_onresizeDelegate = null;
            m_onblurDelegate = null;
            m_onfocusDelegate = null;
            m_onscrollDelegate = null;
            m_onpropertychangeDelegate = null;
            m_onlosecaptureDelegate = null;
            m_ondatasetcompleteDelegate = null;
            m_ondataavailableDelegate = null;
            m_ondatasetchangedDelegate = null;
            m_onrowenterDelegate = null;
            m_onrowexitDelegate = null;
            m_onerrorupdateDelegate = null;
            m_onafterupdateDelegate = null;
            m_onbeforeupdateDelegate = null;
            m_ondragstartDelegate = null;
            m_onfilterchangeDelegate = null;
            m_onselectstartDelegate = null;
            m_onmouseupDelegate = null;
            m_onmousedownDelegate = null;
            m_onmousemoveDelegate = null;
            m_onmouseoverDelegate = null;
            m_onmouseoutDelegate = null;
            m_onkeyupDelegate = null;
            m_onkeydownDelegate = null;
            m_onkeypressDelegate = null;
            m_ondblclickDelegate = null;
            m_onclickDelegate = null;
            m_onhelpDelegate = null;
        }
    }
}
