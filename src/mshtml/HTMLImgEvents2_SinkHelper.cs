#pragma warning disable 1591

namespace mshtml
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLImgEvents2_SinkHelper : mshtml.HTMLImgEvents2
    {
        /// <summary>
        /// Void handler pattern used by every event whose interface method returns nothing: there
        /// is no result to report, so the method only forwards the event object and returns.
        /// </summary>
        public void onabort(mshtml.IHTMLEventObj param0)
        {
            // Reading the field once into a local means the null test and the call below use the
            // same delegate, even if the field is reassigned or cleared between the two steps.
            var onabortDelegate = this.m_onabortDelegate;
            // With no delegate stored the event is dropped silently; no exception is raised and
            // the caller sees a normal return.
            if (onabortDelegate != null)
            {
                // If the stored delegate combines several handlers, C# invokes them in the order
                // they were combined, and an exception from any of them propagates out of this
                // method to whoever raised the event.
                onabortDelegate(param0);
            }
        }

        /// <summary>
        /// Same forwarding as onabort; param0 is handed through unchanged, so the handler receives
        /// the exact event object it was raised with.
        /// </summary>
        public void onafterupdate(mshtml.IHTMLEventObj param0)
        {
            var onafterupdateDelegate = this.m_onafterupdateDelegate;
            if (onafterupdateDelegate != null)
            {
                onafterupdateDelegate(param0);
            }
        }

        /// <summary>
        /// Bool handler pattern: the interface expects a value back, and this value is what the
        /// handler decides, or false when there is none.
        /// </summary>
        public bool onbeforecopy(mshtml.IHTMLEventObj param0)
        {
            // The && short-circuits, so the delegate is only invoked when the field is non-null.
            // Example: with no handler stored the method returns false without calling anything;
            // with a handler that returns true it returns true.
            return ((this.m_onbeforecopyDelegate != null) && this.m_onbeforecopyDelegate(param0));
        }

        /// <summary>
        /// Follows the onbeforecopy pattern: false with no handler, otherwise the handler's own
        /// answer.
        /// </summary>
        public bool onbeforecut(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onbeforecutDelegate != null) && this.m_onbeforecutDelegate(param0));
        }

        public bool onbeforepaste(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onbeforepasteDelegate != null) && this.m_onbeforepasteDelegate(param0));
        }

        /// <summary>
        /// Void pattern; a handler for blur gets no way to send a value back through this method.
        /// </summary>
        public void onblur(mshtml.IHTMLEventObj param0)
        {
            var onblurDelegate = this.m_onblurDelegate;
            if (onblurDelegate != null)
            {
                onblurDelegate(param0);
            }
        }

        /// <summary>
        /// Void pattern; the local copy guards the null check exactly as in onabort.
        /// </summary>
        public void oncellchange(mshtml.IHTMLEventObj param0)
        {
            var oncellchangeDelegate = this.m_oncellchangeDelegate;
            if (oncellchangeDelegate != null)
            {
                oncellchangeDelegate(param0);
            }
        }

        /// <summary>
        /// Example trace: if m_onclickDelegate holds one handler returning true, the null test
        /// passes, the handler runs once with param0, and true is returned.
        /// </summary>
        public bool onclick(mshtml.IHTMLEventObj param0)
        {
            // When the field holds a multicast delegate, every handler runs but only the value
            // returned by the last one becomes the method's result; earlier return values are
            // discarded.
            return ((this.m_onclickDelegate != null) && this.m_onclickDelegate(param0));
        }

        public bool oncontextmenu(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_oncontextmenuDelegate != null) && this.m_oncontextmenuDelegate(param0));
        }

        /// <summary>
        /// Bool pattern; oncopy and onbeforecopy read separate fields, so a handler must be stored
        /// in each one to answer both events.
        /// </summary>
        public bool oncopy(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_oncopyDelegate != null) && this.m_oncopyDelegate(param0));
        }

        public bool oncut(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_oncutDelegate != null) && this.m_oncutDelegate(param0));
        }

        public bool onpaste(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onpasteDelegate != null) && this.m_onpasteDelegate(param0));
        }

        /// <summary>
        /// Void pattern; nothing is returned, so the event's outcome depends only on what the
        /// handler does with param0.
        /// </summary>
        public void ondatasetchanged(mshtml.IHTMLEventObj param0)
        {
            var ondatasetchangedDelegate = this.m_ondatasetchangedDelegate;
            if (ondatasetchangedDelegate != null)
            {
                ondatasetchangedDelegate(param0);
            }
        }

        public void ondatasetcomplete(mshtml.IHTMLEventObj param0)
        {
            var ondatasetcompleteDelegate = this.m_ondatasetcompleteDelegate;
            if (ondatasetcompleteDelegate != null)
            {
                ondatasetcompleteDelegate(param0);
            }
        }

        public void ondataavailable(mshtml.IHTMLEventObj param0)
        {
            var ondataavailableDelegate = this.m_ondataavailableDelegate;
            if (ondataavailableDelegate != null)
            {
                ondataavailableDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; a null field makes the method return false rather than throw.
        /// </summary>
        public bool ondblclick(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_ondblclickDelegate != null) && this.m_ondblclickDelegate(param0));
        }

        public bool ondrag(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_ondragDelegate != null) && this.m_ondragDelegate(param0));
        }

        /// <summary>
        /// Void pattern; ondragend is forwarded without a result, unlike ondrag and ondragstart,
        /// which return bool.
        /// </summary>
        public void ondragend(mshtml.IHTMLEventObj param0)
        {
            var ondragendDelegate = this.m_ondragendDelegate;
            if (ondragendDelegate != null)
            {
                ondragendDelegate(param0);
            }
        }

        public bool ondragenter(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_ondragenterDelegate != null) && this.m_ondragenterDelegate(param0));
        }

        public void ondragleave(mshtml.IHTMLEventObj param0)
        {
            var ondragleaveDelegate = this.m_ondragleaveDelegate;
            if (ondragleaveDelegate != null)
            {
                ondragleaveDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; the answer for a drag-over event comes entirely from the stored handler,
        /// or is false when none is set.
        /// </summary>
        public bool ondragover(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_ondragoverDelegate != null) && this.m_ondragoverDelegate(param0));
        }

        public bool ondragstart(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_ondragstartDelegate != null) && this.m_ondragstartDelegate(param0));
        }

        public bool ondrop(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_ondropDelegate != null) && this.m_ondropDelegate(param0));
        }

        /// <summary>
        /// Void pattern; onerror returns nothing, while onerrorupdate below returns the handler's
        /// bool.
        /// </summary>
        public void onerror(mshtml.IHTMLEventObj param0)
        {
            var onerrorDelegate = this.m_onerrorDelegate;
            if (onerrorDelegate != null)
            {
                onerrorDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; with no handler stored the result is false.
        /// </summary>
        public bool onerrorupdate(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onerrorupdateDelegate != null) && this.m_onerrorupdateDelegate(param0));
        }

        public void onfilterchange(mshtml.IHTMLEventObj param0)
        {
            var onfilterchangeDelegate = this.m_onfilterchangeDelegate;
            if (onfilterchangeDelegate != null)
            {
                onfilterchangeDelegate(param0);
            }
        }

        public void onfocus(mshtml.IHTMLEventObj param0)
        {
            var onfocusDelegate = this.m_onfocusDelegate;
            if (onfocusDelegate != null)
            {
                onfocusDelegate(param0);
            }
        }

        public bool onhelp(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onhelpDelegate != null) && this.m_onhelpDelegate(param0));
        }

        /// <summary>
        /// Void pattern: onkeydown and onkeyup return nothing, while onkeypress below returns a
        /// bool, following the shapes declared by the interface.
        /// </summary>
        public void onkeydown(mshtml.IHTMLEventObj param0)
        {
            var onkeydownDelegate = this.m_onkeydownDelegate;
            if (onkeydownDelegate != null)
            {
                onkeydownDelegate(param0);
            }
        }

        /// <summary>
        /// Returns false when no delegate is stored, otherwise the value from the last handler in
        /// the delegate.
        /// </summary>
        public bool onkeypress(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onkeypressDelegate != null) && this.m_onkeypressDelegate(param0));
        }

        public void onkeyup(mshtml.IHTMLEventObj param0)
        {
            var onkeyupDelegate = this.m_onkeyupDelegate;
            if (onkeyupDelegate != null)
            {
                onkeyupDelegate(param0);
            }
        }

        public void onlayoutcomplete(mshtml.IHTMLEventObj param0)
        {
            var onlayoutcompleteDelegate = this.m_onlayoutcompleteDelegate;
            if (onlayoutcompleteDelegate != null)
            {
                onlayoutcompleteDelegate(param0);
            }
        }

        /// <summary>
        /// Void pattern; a handler assigned only after the load event has already been raised does
        /// not see that earlier call.
        /// </summary>
        public void onload(mshtml.IHTMLEventObj param0)
        {
            var onloadDelegate = this.m_onloadDelegate;
            if (onloadDelegate != null)
            {
                onloadDelegate(param0);
            }
        }

        public void onlosecapture(mshtml.IHTMLEventObj param0)
        {
            var onlosecaptureDelegate = this.m_onlosecaptureDelegate;
            if (onlosecaptureDelegate != null)
            {
                onlosecaptureDelegate(param0);
            }
        }

        public void onmousedown(mshtml.IHTMLEventObj param0)
        {
            var onmousedownDelegate = this.m_onmousedownDelegate;
            if (onmousedownDelegate != null)
            {
                onmousedownDelegate(param0);
            }
        }

        public void onmousemove(mshtml.IHTMLEventObj param0)
        {
            var onmousemoveDelegate = this.m_onmousemoveDelegate;
            if (onmousemoveDelegate != null)
            {
                onmousemoveDelegate(param0);
            }
        }

        public void onmouseout(mshtml.IHTMLEventObj param0)
        {
            var onmouseoutDelegate = this.m_onmouseoutDelegate;
            if (onmouseoutDelegate != null)
            {
                onmouseoutDelegate(param0);
            }
        }

        public void onmouseover(mshtml.IHTMLEventObj param0)
        {
            var onmouseoverDelegate = this.m_onmouseoverDelegate;
            if (onmouseoverDelegate != null)
            {
                onmouseoverDelegate(param0);
            }
        }

        public void onmouseup(mshtml.IHTMLEventObj param0)
        {
            var onmouseupDelegate = this.m_onmouseupDelegate;
            if (onmouseupDelegate != null)
            {
                onmouseupDelegate(param0);
            }
        }

        public void onpage(mshtml.IHTMLEventObj param0)
        {
            var onpageDelegate = this.m_onpageDelegate;
            if (onpageDelegate != null)
            {
                onpageDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; onresizestart returns a value while onresize and onresizeend return
        /// nothing.
        /// </summary>
        public bool onresizestart(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onresizestartDelegate != null) && this.m_onresizestartDelegate(param0));
        }

        /// <summary>
        /// Void pattern; every call is forwarded, so a handler receives each ready-state change as
        /// it arrives.
        /// </summary>
        public void onreadystatechange(mshtml.IHTMLEventObj param0)
        {
            var onreadystatechangeDelegate = this.m_onreadystatechangeDelegate;
            if (onreadystatechangeDelegate != null)
            {
                onreadystatechangeDelegate(param0);
            }
        }

        public void onrowenter(mshtml.IHTMLEventObj param0)
        {
            var onrowenterDelegate = this.m_onrowenterDelegate;
            if (onrowenterDelegate != null)
            {
                onrowenterDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; onrowexit returns the handler's value, while onrowenter above returns
        /// nothing.
        /// </summary>
        public bool onrowexit(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onrowexitDelegate != null) && this.m_onrowexitDelegate(param0));
        }

        public void onrowsinserted(mshtml.IHTMLEventObj param0)
        {
            var onrowsinsertedDelegate = this.m_onrowsinsertedDelegate;
            if (onrowsinsertedDelegate != null)
            {
                onrowsinsertedDelegate(param0);
            }
        }

        public void onrowsdelete(mshtml.IHTMLEventObj param0)
        {
            var onrowsdeleteDelegate = this.m_onrowsdeleteDelegate;
            if (onrowsdeleteDelegate != null)
            {
                onrowsdeleteDelegate(param0);
            }
        }

        public void onscroll(mshtml.IHTMLEventObj param0)
        {
            var onscrollDelegate = this.m_onscrollDelegate;
            if (onscrollDelegate != null)
            {
                onscrollDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; with no handler stored the result is false.
        /// </summary>
        public bool onselectstart(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onselectstartDelegate != null) && this.m_onselectstartDelegate(param0));
        }

        /// <summary>
        /// Bool pattern, independent of onafterupdate: storing a handler in one field leaves the
        /// other event ignored.
        /// </summary>
        public bool onbeforeupdate(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onbeforeupdateDelegate != null) && this.m_onbeforeupdateDelegate(param0));
        }

        public void onpropertychange(mshtml.IHTMLEventObj param0)
        {
            var onpropertychangeDelegate = this.m_onpropertychangeDelegate;
            if (onpropertychangeDelegate != null)
            {
                onpropertychangeDelegate(param0);
            }
        }

        public void onresize(mshtml.IHTMLEventObj param0)
        {
            var onresizeDelegate = this.m_onresizeDelegate;
            if (onresizeDelegate != null)
            {
                onresizeDelegate(param0);
            }
        }

        public void onactivate(mshtml.IHTMLEventObj param0)
        {
            var onactivateDelegate = this.m_onactivateDelegate;
            if (onactivateDelegate != null)
            {
                onactivateDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; onbeforeactivate and onbeforedeactivate return values, while onactivate
        /// and ondeactivate do not.
        /// </summary>
        public bool onbeforeactivate(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onbeforeactivateDelegate != null) && this.m_onbeforeactivateDelegate(param0));
        }

        public bool onbeforedeactivate(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onbeforedeactivateDelegate != null) && this.m_onbeforedeactivateDelegate(param0));
        }

        public void ondeactivate(mshtml.IHTMLEventObj param0)
        {
            var ondeactivateDelegate = this.m_ondeactivateDelegate;
            if (ondeactivateDelegate != null)
            {
                ondeactivateDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; false whenever m_oncontrolselectDelegate is null.
        /// </summary>
        public bool oncontrolselect(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_oncontrolselectDelegate != null) && this.m_oncontrolselectDelegate(param0));
        }

        public void onfocusin(mshtml.IHTMLEventObj param0)
        {
            var onfocusinDelegate = this.m_onfocusinDelegate;
            if (onfocusinDelegate != null)
            {
                onfocusinDelegate(param0);
            }
        }

        public void onfocusout(mshtml.IHTMLEventObj param0)
        {
            var onfocusoutDelegate = this.m_onfocusoutDelegate;
            if (onfocusoutDelegate != null)
            {
                onfocusoutDelegate(param0);
            }
        }

        public void onmouseenter(mshtml.IHTMLEventObj param0)
        {
            var onmouseenterDelegate = this.m_onmouseenterDelegate;
            if (onmouseenterDelegate != null)
            {
                onmouseenterDelegate(param0);
            }
        }

        public void onmouseleave(mshtml.IHTMLEventObj param0)
        {
            var onmouseleaveDelegate = this.m_onmouseleaveDelegate;
            if (onmouseleaveDelegate != null)
            {
                onmouseleaveDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; onmousewheel is the only mouse event in this class whose method returns a
        /// value.
        /// </summary>
        public bool onmousewheel(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onmousewheelDelegate != null) && this.m_onmousewheelDelegate(param0));
        }

        public void onmove(mshtml.IHTMLEventObj param0)
        {
            var onmoveDelegate = this.m_onmoveDelegate;
            if (onmoveDelegate != null)
            {
                onmoveDelegate(param0);
            }
        }

        /// <summary>
        /// Bool pattern; of the three move events only onmovestart returns a value, and it is false
        /// without a handler.
        /// </summary>
        public bool onmovestart(mshtml.IHTMLEventObj param0)
        {
            return ((this.m_onmovestartDelegate != null) && this.m_onmovestartDelegate(param0));
        }

        public void onmoveend(mshtml.IHTMLEventObj param0)
        {
            var onmoveendDelegate = this.m_onmoveendDelegate;
            if (onmoveendDelegate != null)
            {
                onmoveendDelegate(param0);
            }
        }

        /// <summary>
        /// Void pattern, the last event method; like every other one it relies on the local copy to
        /// make the null test and the call agree.
        /// </summary>
        public void onresizeend(mshtml.IHTMLEventObj param0)
        {
            var onresizeendDelegate = this.m_onresizeendDelegate;
            if (onresizeendDelegate != null)
            {
                onresizeendDelegate(param0);
            }
        }

        /// <summary>
        /// Builds the sink with no handlers: every delegate field read by the event methods is set
        /// to null and the cookie field to 0. In that state each void method returns at once and
        /// each bool method returns false. The constructor is internal, so only code in the same
        /// assembly can create the sink.
        /// </summary>
        internal HTMLImgEvents2_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_onabortDelegate = null;
            this.m_onerrorDelegate = null;
            this.m_onloadDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_onresizeendDelegate = null;
            this.m_onresizestartDelegate = null;
            this.m_onmoveendDelegate = null;
            this.m_onmovestartDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onmoveDelegate = null;
            this.m_onfocusoutDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_onbeforedeactivateDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_onmouseleaveDelegate = null;
            this.m_onmouseenterDelegate = null;
            this.m_onpageDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onreadystatechangeDelegate = null;
            this.m_oncellchangeDelegate = null;
            this.m_onrowsinsertedDelegate = null;
            this.m_onrowsdeleteDelegate = null;
            this.m_oncontextmenuDelegate = null;
            this.m_onpasteDelegate = null;
            this.m_onbeforepasteDelegate = null;
            this.m_oncopyDelegate = null;
            this.m_onbeforecopyDelegate = null;
            this.m_oncutDelegate = null;
            this.m_onbeforecutDelegate = null;
            this.m_ondropDelegate = null;
            this.m_ondragleaveDelegate = null;
            this.m_ondragoverDelegate = null;
            this.m_ondragenterDelegate = null;
            this.m_ondragendDelegate = null;
            this.m_ondragDelegate = null;
            this.m_onresizeDelegate = null;
            this.m_onblurDelegate = null;
            this.m_onfocusDelegate = null;
            this.m_onscrollDelegate = null;
            this.m_onpropertychangeDelegate = null;
            this.m_onlosecaptureDelegate = null;
            this.m_ondatasetcompleteDelegate = null;
            this.m_ondataavailableDelegate = null;
            this.m_ondatasetchangedDelegate = null;
            this.m_onrowenterDelegate = null;
            this.m_onrowexitDelegate = null;
            this.m_onerrorupdateDelegate = null;
            this.m_onafterupdateDelegate = null;
            this.m_onbeforeupdateDelegate = null;
            this.m_ondragstartDelegate = null;
            this.m_onfilterchangeDelegate = null;
            this.m_onselectstartDelegate = null;
            this.m_onmouseupDelegate = null;
            this.m_onmousedownDelegate = null;
            this.m_onmousemoveDelegate = null;
            this.m_onmouseoverDelegate = null;
            this.m_onmouseoutDelegate = null;
            this.m_onkeyupDelegate = null;
            this.m_onkeydownDelegate = null;
            this.m_onkeypressDelegate = null;
            this.m_ondblclickDelegate = null;
            this.m_onclickDelegate = null;
            this.m_onhelpDelegate = null;
        }
    }
}
