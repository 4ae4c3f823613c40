/*
 * Receives MSHTML link-element events through the mshtml.HTMLLinkElementEvents2 interface and
 * hands each one to a matching delegate field, so managed code only needs to assign the fields for
 * events it cares about. Each event method reads its own field and, when it is set, passes the
 * IHTMLEventObj argument straight through. Methods declared void do nothing when their field is
 * null. The boolean ones return false in that case and otherwise return whatever the delegate
 * returns. The constructor clears m_dwCookie and every delegate field the event methods read, so a
 * new sink forwards nothing until fields are assigned.
 */
using System.Runtime.InteropServices;

namespace mshtml
{
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLLinkElementEvents2_SinkHelper : mshtml.HTMLLinkElementEvents2
    {
        /// <summary>
        /// This is the pattern for every void event: the method invokes m_onerrorDelegate only when
        /// it is non-null, so an event with no subscriber is dropped instead of raising a
        /// NullReferenceException to the caller. param0 is never inspected here, so a null event
        /// object reaches the delegate as null.
        /// </summary>
        public void onerror(IHTMLEventObj param0)
        {
            if (null != m_onerrorDelegate) m_onerrorDelegate(param0);
        }

        /// <summary>
        /// The load event follows the same void pattern, with m_onloadDelegate as its only state.
        /// </summary>
        public void onload(IHTMLEventObj param0)
        {
            if (null != m_onloadDelegate) m_onloadDelegate(param0);
        }

        /// <summary>
        /// This is the pattern for every boolean event: a null m_onmousewheelDelegate yields false,
        /// and otherwise the delegate's result is returned unchanged. For example, a subscriber
        /// returning true makes this call return true, and clearing that field makes the same call
        /// return false.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj param0)
        {
            return m_onmousewheelDelegate != null ? m_onmousewheelDelegate(param0) : false;
        }

        public void onresizeend(IHTMLEventObj param0)
        {
            if (null != m_onresizeendDelegate) m_onresizeendDelegate(param0);
        }

        /// <summary>
        /// If this field holds a combined delegate, C# runs every target in order but only the last
        /// target's bool is returned. A first handler returning true followed by one returning
        /// false therefore gives false.
        /// </summary>
        public bool onresizestart(IHTMLEventObj param0)
        {
            return m_onresizestartDelegate != null ? m_onresizestartDelegate(param0) : false;
        }

        public void onmoveend(IHTMLEventObj param0)
        {
            if (null != m_onmoveendDelegate) m_onmoveendDelegate(param0);
        }

        public bool onmovestart(IHTMLEventObj param0)
        {
            return m_onmovestartDelegate != null ? m_onmovestartDelegate(param0) : false;
        }

        /// <summary>
        /// Like the other boolean events, the result here depends only on the delegate. The sink
        /// adds no logic of its own to decide control selection.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj param0)
        {
            return m_oncontrolselectDelegate != null ? m_oncontrolselectDelegate(param0) : false;
        }

        public void onmove(IHTMLEventObj param0)
        {
            if (null != m_onmoveDelegate) m_onmoveDelegate(param0);
        }

        public void onfocusout(IHTMLEventObj param0)
        {
            if (null != m_onfocusoutDelegate) m_onfocusoutDelegate(param0);
        }

        public void onfocusin(IHTMLEventObj param0)
        {
            if (null != m_onfocusinDelegate) m_onfocusinDelegate(param0);
        }

        /// <summary>
        /// The before-activate and before-deactivate events are boolean and return false when
        /// unsubscribed. The activate and deactivate events that follow are void and ignore their
        /// field when it is null.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj param0)
        {
            return m_onbeforeactivateDelegate != null ? m_onbeforeactivateDelegate(param0) : false;
        }

        public bool onbeforedeactivate(IHTMLEventObj param0)
        {
            return m_onbeforedeactivateDelegate != null ? m_onbeforedeactivateDelegate(param0) : false;
        }

        public void ondeactivate(IHTMLEventObj param0)
        {
            if (null != m_ondeactivateDelegate) m_ondeactivateDelegate(param0);
        }

        public void onactivate(IHTMLEventObj param0)
        {
            if (null != m_onactivateDelegate) m_onactivateDelegate(param0);
        }

        public void onmouseleave(IHTMLEventObj param0)
        {
            if (null != m_onmouseleaveDelegate) m_onmouseleaveDelegate(param0);
        }

        public void onmouseenter(IHTMLEventObj param0)
        {
            if (null != m_onmouseenterDelegate) m_onmouseenterDelegate(param0);
        }

        /// <summary>
        /// This is a void handler. Nothing is returned to the caller, whether or not
        /// m_onpageDelegate is set.
        /// </summary>
        public void onpage(IHTMLEventObj param0)
        {
            if (null != m_onpageDelegate) m_onpageDelegate(param0);
        }

        public void onlayoutcomplete(IHTMLEventObj param0)
        {
            if (null != m_onlayoutcompleteDelegate) m_onlayoutcompleteDelegate(param0);
        }

        public void onreadystatechange(IHTMLEventObj param0)
        {
            if (null != m_onreadystatechangeDelegate) m_onreadystatechangeDelegate(param0);
        }

        /// <summary>
        /// The three row and cell notifications here are void, so their subscribers can react but
        /// cannot send a value back through the sink.
        /// </summary>
        public void oncellchange(IHTMLEventObj param0)
        {
            if (null != m_oncellchangeDelegate) m_oncellchangeDelegate(param0);
        }

        public void onrowsinserted(IHTMLEventObj param0)
        {
            if (null != m_onrowsinsertedDelegate) m_onrowsinsertedDelegate(param0);
        }

        public void onrowsdelete(IHTMLEventObj param0)
        {
            if (null != m_onrowsdeleteDelegate) m_onrowsdeleteDelegate(param0);
        }

        /// <summary>
        /// From here through onbeforecut, each clipboard and context-menu event is boolean. Every
        /// before-variant and its matching action go to separate fields, so assigning one does not
        /// affect the other.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj param0)
        {
            return m_oncontextmenuDelegate != null ? m_oncontextmenuDelegate(param0) : false;
        }

        public bool onpaste(IHTMLEventObj param0)
        {
            return m_onpasteDelegate != null ? m_onpasteDelegate(param0) : false;
        }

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

        public bool onbeforecut(IHTMLEventObj param0)
        {
            return m_onbeforecutDelegate != null ? m_onbeforecutDelegate(param0) : false;
        }

        /// <summary>
        /// The drag-and-drop events mix both patterns. ondrop, ondragover, ondragenter and ondrag
        /// return bool, while ondragleave and ondragend are void.
        /// </summary>
        public bool ondrop(IHTMLEventObj param0)
        {
            return m_ondropDelegate != null ? m_ondropDelegate(param0) : false;
        }

        public void ondragleave(IHTMLEventObj param0)
        {
            if (null != m_ondragleaveDelegate) m_ondragleaveDelegate(param0);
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
            if (null != m_ondragendDelegate) m_ondragendDelegate(param0);
        }

        public bool ondrag(IHTMLEventObj param0)
        {
            return m_ondragDelegate != null ? m_ondragDelegate(param0) : false;
        }

        /// <summary>
        /// The resize, blur, focus and scroll events are void pass-throughs. None of them depends
        /// on another field or on call order.
        /// </summary>
        public void onresize(IHTMLEventObj param0)
        {
            if (null != m_onresizeDelegate) m_onresizeDelegate(param0);
        }

        public void onblur(IHTMLEventObj param0)
        {
            if (null != m_onblurDelegate) m_onblurDelegate(param0);
        }

        public void onfocus(IHTMLEventObj param0)
        {
            if (null != m_onfocusDelegate) m_onfocusDelegate(param0);
        }

        public void onscroll(IHTMLEventObj param0)
        {
            if (null != m_onscrollDelegate) m_onscrollDelegate(param0);
        }

        /// <summary>
        /// Property-change notifications are forwarded in the same way. The sink keeps no record of
        /// earlier calls, so each call is handled independently.
        /// </summary>
        public void onpropertychange(IHTMLEventObj param0)
        {
            if (null != m_onpropertychangeDelegate) m_onpropertychangeDelegate(param0);
        }

        public void onlosecapture(IHTMLEventObj param0)
        {
            if (null != m_onlosecaptureDelegate) m_onlosecaptureDelegate(param0);
        }

        /// <summary>
        /// The data-binding notifications onrowexit, onerrorupdate and onbeforeupdate below return
        /// bool. The completion and availability events here, and onrowenter and onafterupdate, are
        /// void.
        /// </summary>
        public void ondatasetcomplete(IHTMLEventObj param0)
        {
            if (null != m_ondatasetcompleteDelegate) m_ondatasetcompleteDelegate(param0);
        }

        public void ondataavailable(IHTMLEventObj param0)
        {
            if (null != m_ondataavailableDelegate) m_ondataavailableDelegate(param0);
        }

        public void ondatasetchanged(IHTMLEventObj param0)
        {
            if (null != m_ondatasetchangedDelegate) m_ondatasetchangedDelegate(param0);
        }

        public void onrowenter(IHTMLEventObj param0)
        {
            if (null != m_onrowenterDelegate) m_onrowenterDelegate(param0);
        }

        /// <summary>
        /// This returns false when m_onrowexitDelegate is unset, exactly like every other boolean
        /// event in this class.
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
            if (null != m_onafterupdateDelegate) m_onafterupdateDelegate(param0);
        }

        public bool onbeforeupdate(IHTMLEventObj param0)
        {
            return m_onbeforeupdateDelegate != null ? m_onbeforeupdateDelegate(param0) : false;
        }

        /// <summary>
        /// Drag start is boolean, unlike ondragend and ondragleave above, so the subscriber's
        /// return value flows back to the COM caller.
        /// </summary>
        public bool ondragstart(IHTMLEventObj param0)
        {
            return m_ondragstartDelegate != null ? m_ondragstartDelegate(param0) : false;
        }

        public void onfilterchange(IHTMLEventObj param0)
        {
            if (null != m_onfilterchangeDelegate) m_onfilterchangeDelegate(param0);
        }

        /// <summary>
        /// Selection start returns the delegate's bool, or false when m_onselectstartDelegate is
        /// null.
        /// </summary>
        public bool onselectstart(IHTMLEventObj param0)
        {
            return m_onselectstartDelegate != null ? m_onselectstartDelegate(param0) : false;
        }

        /// <summary>
        /// The mouse button and movement events from here through onmouseout are all void. A
        /// subscriber only observes them.
        /// </summary>
        public void onmouseup(IHTMLEventObj param0)
        {
            if (null != m_onmouseupDelegate) m_onmouseupDelegate(param0);
        }

        public void onmousedown(IHTMLEventObj param0)
        {
            if (null != m_onmousedownDelegate) m_onmousedownDelegate(param0);
        }

        public void onmousemove(IHTMLEventObj param0)
        {
            if (null != m_onmousemoveDelegate) m_onmousemoveDelegate(param0);
        }

        public void onmouseover(IHTMLEventObj param0)
        {
            if (null != m_onmouseoverDelegate) m_onmouseoverDelegate(param0);
        }

        public void onmouseout(IHTMLEventObj param0)
        {
            if (null != m_onmouseoutDelegate) m_onmouseoutDelegate(param0);
        }

        /// <summary>
        /// Key-up and key-down are void, but onkeypress below is boolean. The three key events
        /// therefore follow different patterns even though they arrive together.
        /// </summary>
        public void onkeyup(IHTMLEventObj param0)
        {
            if (null != m_onkeyupDelegate) m_onkeyupDelegate(param0);
        }

        public void onkeydown(IHTMLEventObj param0)
        {
            if (null != m_onkeydownDelegate) m_onkeydownDelegate(param0);
        }

        public bool onkeypress(IHTMLEventObj param0)
        {
            return m_onkeypressDelegate != null ? m_onkeypressDelegate(param0) : false;
        }

        public bool ondblclick(IHTMLEventObj param0)
        {
            return m_ondblclickDelegate != null ? m_ondblclickDelegate(param0) : false;
        }

        /// <summary>
        /// Click and double-click are boolean and use independent fields, so a double-click
        /// subscriber sees nothing unless ondblclick is raised separately.
        /// </summary>
        public bool onclick(IHTMLEventObj param0)
        {
            return m_onclickDelegate != null ? m_onclickDelegate(param0) : false;
        }

        /// <summary>
        /// This is the last event method. Like the other boolean handlers, it falls back to false
        /// when m_onhelpDelegate is unset.
        /// </summary>
        public bool onhelp(IHTMLEventObj param0)
        {
            return m_onhelpDelegate != null ? m_onhelpDelegate(param0) : false;
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Its body
        /// only resets state, and no event is forwarded until a field is assigned afterwards.
        /// </summary>
        internal HTMLLinkElementEvents2_SinkHelper()
        {
            // m_dwCookie starts at zero. None of the event methods read it.
            m_dwCookie = 0;
            // C# already gives reference fields a null default, so these assignments only state
            // the starting state explicitly. With them in place, each event method takes its
            // do-nothing or return-false branch.
            m_onerrorDelegate = null;
            m_onloadDelegate = null;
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
            // This is the last reset. After construction, every event method above behaves as if
            // it has no subscriber.
            m_onhelpDelegate = null;
        }
    }
}
