/*
 * Adapts MSHTML's text-input event interface to .NET delegates, one per event. Each interface
 * method checks its own delegate field and, if it is set, hands the event object to it. Void
 * methods only notify, while bool methods return the handler's answer and fall back to false when
 * no delegate is assigned. The class exposes no class interface to COM, so COM reaches it only
 * through the event interface it implements. The constructor clears every delegate and the cookie,
 * so a new sink ignores all events until handlers are assigned. The warning suppression for
 * missing XML documentation covers the namespace and is restored after it.
 */
#pragma warning disable 1591

namespace mshtml 
{
    /// <summary>
    /// The dispatch events sink handler for HTMLInputTextElementEvents2 COM type
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class HTMLInputTextElementEvents2_SinkHelper : mshtml.HTMLInputTextElementEvents2 
    {
        #region onabort
        /// <summary>
        /// With no handler set, an abort notification is dropped silently and nothing is logged or
        /// returned. The sink never reads param0 itself; it only hands it to the delegate, so even
        /// a null event object reaches the handler unchanged.
        /// </summary>
        public void onabort(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onabortDelegate != null)
                {
                    this.m_onabortDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onerror
        /// <summary>
        /// Error notifications follow the same void pattern: the event object goes to the error
        /// handler if one is assigned, and otherwise the call does nothing.
        /// </summary>
        public void onerror(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onerrorDelegate != null)
                {
                    this.m_onerrorDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onload
        /// <summary>
        /// Load notifications follow the void pattern. An exception thrown by the handler is not
        /// caught here, so it propagates back to the MSHTML caller.
        /// </summary>
        public void onload(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onloadDelegate != null)
                {
                    this.m_onloadDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onselect
        /// <summary>
        /// Select goes only to its own delegate and is not routed to the onselectstart handler, so
        /// each one must be assigned separately.
        /// </summary>
        public void onselect(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onselectDelegate != null)
                {
                    this.m_onselectDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onchange
        /// <summary>
        /// First of the answer-returning events: the handler's bool goes straight back to MSHTML.
        /// With no handler the result is false, so an unassigned change delegate makes onchange
        /// return false every time.
        /// </summary>
        public bool onchange(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onchangeDelegate != null)
            {
                return this.m_onchangeDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onmousewheel
        /// <summary>
        /// Wheel events return whatever the handler decides, and the sink adds no logic of its own.
        /// A handler returning true yields true, and no handler yields false.
        /// </summary>
        public bool onmousewheel(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onmousewheelDelegate != null)
            {
                return this.m_onmousewheelDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onresizeend
        /// <summary>
        /// Unlike onresizestart, which must answer, resize-end only notifies. With no delegate it
        /// does nothing.
        /// </summary>
        public void onresizeend(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onresizeendDelegate != null)
                {
                    this.m_onresizeendDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onresizestart
        /// <summary>
        /// Resize-start must produce a bool. False comes back both when the handler returns false
        /// and when no handler exists, so the caller cannot tell these two cases apart.
        /// </summary>
        public bool onresizestart(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onresizestartDelegate != null)
            {
                return this.m_onresizestartDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onmoveend
        /// <summary>
        /// Move-end is a notification only, whereas its partner onmovestart returns a value.
        /// </summary>
        public void onmoveend(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmoveendDelegate != null)
                {
                    this.m_onmoveendDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onmovestart
        /// <summary>
        /// Move-start returns the handler's result, and the same false default applies when no
        /// delegate is set.
        /// </summary>
        public bool onmovestart(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onmovestartDelegate != null)
            {
                return this.m_onmovestartDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region oncontrolselect
        /// <summary>
        /// Control selection is forwarded to its handler and the handler's bool is echoed back. If
        /// the delegate is unassigned, the result is false.
        /// </summary>
        public bool oncontrolselect(mshtml.IHTMLEventObj param0)
        {
            if (this.m_oncontrolselectDelegate != null)
            {
                return this.m_oncontrolselectDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onmove
        /// <summary>
        /// Move notifications reach the move delegate one call at a time; the sink does no
        /// buffering or throttling.
        /// </summary>
        public void onmove(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmoveDelegate != null)
                {
                    this.m_onmoveDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onfocusout
        /// <summary>
        /// Focus-out and blur are separate interface members with separate delegates, so assigning
        /// one does not catch the other.
        /// </summary>
        public void onfocusout(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onfocusoutDelegate != null)
                {
                    this.m_onfocusoutDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onfocusin
        /// <summary>
        /// Focus-in mirrors onfocusout: it returns void and is forwarded only when its own delegate
        /// is set.
        /// </summary>
        public void onfocusin(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onfocusinDelegate != null)
                {
                    this.m_onfocusinDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onbeforeactivate
        /// <summary>
        /// Returns the handler's verdict on activation. When nothing is assigned, the method
        /// answers false.
        /// </summary>
        public bool onbeforeactivate(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onbeforeactivateDelegate != null)
            {
                return this.m_onbeforeactivateDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onbeforedeactivate
        /// <summary>
        /// Works like onbeforeactivate but for deactivation, with the same false default when no
        /// handler is present.
        /// </summary>
        public bool onbeforedeactivate(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onbeforedeactivateDelegate != null)
            {
                return this.m_onbeforedeactivateDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region ondeactivate
        /// <summary>
        /// A plain notification with no return value, so a handler here has no answer to give back
        /// to the caller.
        /// </summary>
        public void ondeactivate(mshtml.IHTMLEventObj param0)
        {
                if (this.m_ondeactivateDelegate != null)
                {
                    this.m_ondeactivateDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onactivate
        /// <summary>
        /// The notification counterpart to onbeforeactivate. It returns nothing, and with no
        /// delegate the call does nothing.
        /// </summary>
        public void onactivate(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onactivateDelegate != null)
                {
                    this.m_onactivateDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onmouseleave
        /// <summary>
        /// Forwarded as-is. Mouseleave and mouseout have distinct delegates, so a handler must be
        /// wired to each one that is wanted.
        /// </summary>
        public void onmouseleave(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmouseleaveDelegate != null)
                {
                    this.m_onmouseleaveDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onmouseenter
        /// <summary>
        /// Void dispatch for mouseenter; an unset delegate leaves the event ignored.
        /// </summary>
        public void onmouseenter(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmouseenterDelegate != null)
                {
                    this.m_onmouseenterDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onpage
        /// <summary>
        /// Present because the class must implement every member of the interface. Without a
        /// delegate it returns at once.
        /// </summary>
        public void onpage(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onpageDelegate != null)
                {
                    this.m_onpageDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onlayoutcomplete
        /// <summary>
        /// Layout-complete notifications use the same check-then-invoke shape as the other void
        /// events.
        /// </summary>
        public void onlayoutcomplete(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onlayoutcompleteDelegate != null)
                {
                    this.m_onlayoutcompleteDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onreadystatechange
        /// <summary>
        /// Ready-state changes reach the handler with the raw event object; the sink reads no state
        /// from it.
        /// </summary>
        public void onreadystatechange(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onreadystatechangeDelegate != null)
                {
                    this.m_onreadystatechangeDelegate(param0);
                    return;
                }
        }
        #endregion
        #region oncellchange
        /// <summary>
        /// Cell changes are notifications only. Nothing is returned and nothing happens without a
        /// delegate.
        /// </summary>
        public void oncellchange(mshtml.IHTMLEventObj param0)
        {
                if (this.m_oncellchangeDelegate != null)
                {
                    this.m_oncellchangeDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onrowsinserted
        /// <summary>
        /// Row insertion notifications use the void pattern and go only to their own delegate.
        /// </summary>
        public void onrowsinserted(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onrowsinsertedDelegate != null)
                {
                    this.m_onrowsinsertedDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onrowsdelete
        /// <summary>
        /// Row deletion notifications are handled the same way as row insertion, through a separate
        /// delegate.
        /// </summary>
        public void onrowsdelete(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onrowsdeleteDelegate != null)
                {
                    this.m_onrowsdeleteDelegate(param0);
                    return;
                }
        }
        #endregion
        #region oncontextmenu
        /// <summary>
        /// The handler's bool is returned unchanged. When no handler is set, the sink answers false
        /// rather than leaving the decision open.
        /// </summary>
        public bool oncontextmenu(mshtml.IHTMLEventObj param0)
        {
            if (this.m_oncontextmenuDelegate != null)
            {
                return this.m_oncontextmenuDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onpaste
        /// <summary>
        /// Paste and onbeforepaste are answered independently, and each reads only its own
        /// delegate.
        /// </summary>
        public bool onpaste(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onpasteDelegate != null)
            {
                return this.m_onpasteDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onbeforepaste
        /// <summary>
        /// Returns the handler's answer before a paste, or false when no handler is assigned.
        /// </summary>
        public bool onbeforepaste(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onbeforepasteDelegate != null)
            {
                return this.m_onbeforepasteDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region oncopy
        /// <summary>
        /// Copy returns the handler's result. An unassigned delegate gives false.
        /// </summary>
        public bool oncopy(mshtml.IHTMLEventObj param0)
        {
            if (this.m_oncopyDelegate != null)
            {
                return this.m_oncopyDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onbeforecopy
        /// <summary>
        /// Before-copy is answered separately from oncopy, with the same false fallback.
        /// </summary>
        public bool onbeforecopy(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onbeforecopyDelegate != null)
            {
                return this.m_onbeforecopyDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region oncut
        /// <summary>
        /// Cut returns the handler's bool, or false when no cut handler exists.
        /// </summary>
        public bool oncut(mshtml.IHTMLEventObj param0)
        {
            if (this.m_oncutDelegate != null)
            {
                return this.m_oncutDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onbeforecut
        /// <summary>
        /// Before-cut uses its own delegate, so a cut handler alone leaves this method answering
        /// false.
        /// </summary>
        public bool onbeforecut(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onbeforecutDelegate != null)
            {
                return this.m_onbeforecutDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region ondrop
        /// <summary>
        /// Drop returns the handler's result. In the drag family, ondrop, ondragover, ondragenter,
        /// ondrag and ondragstart return a bool, while ondragleave and ondragend only notify.
        /// </summary>
        public bool ondrop(mshtml.IHTMLEventObj param0)
        {
            if (this.m_ondropDelegate != null)
            {
                return this.m_ondropDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region ondragleave
        /// <summary>
        /// Drag-leave is a notification with no answer and no default value.
        /// </summary>
        public void ondragleave(mshtml.IHTMLEventObj param0)
        {
                if (this.m_ondragleaveDelegate != null)
                {
                    this.m_ondragleaveDelegate(param0);
                    return;
                }
        }
        #endregion
        #region ondragover
        /// <summary>
        /// Drag-over returns its handler's answer on each call, or false when no handler is
        /// assigned.
        /// </summary>
        public bool ondragover(mshtml.IHTMLEventObj param0)
        {
            if (this.m_ondragoverDelegate != null)
            {
                return this.m_ondragoverDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region ondragenter
        /// <summary>
        /// Drag-enter returns the handler's result, and false when its delegate is null.
        /// </summary>
        public bool ondragenter(mshtml.IHTMLEventObj param0)
        {
            if (this.m_ondragenterDelegate != null)
            {
                return this.m_ondragenterDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region ondragend
        /// <summary>
        /// Drag-end only notifies; it calls its handler if one is set.
        /// </summary>
        public void ondragend(mshtml.IHTMLEventObj param0)
        {
                if (this.m_ondragendDelegate != null)
                {
                    this.m_ondragendDelegate(param0);
                    return;
                }
        }
        #endregion
        #region ondrag
        /// <summary>
        /// Continuous drag calls return the handler's bool on each invocation, or false when there
        /// is no handler.
        /// </summary>
        public bool ondrag(mshtml.IHTMLEventObj param0)
        {
            if (this.m_ondragDelegate != null)
            {
                return this.m_ondragDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onresize
        /// <summary>
        /// Resize is a void notification, separate from the resize-start and resize-end members.
        /// </summary>
        public void onresize(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onresizeDelegate != null)
                {
                    this.m_onresizeDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onblur
        /// <summary>
        /// Blur goes only to the blur delegate; onfocusout has its own.
        /// </summary>
        public void onblur(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onblurDelegate != null)
                {
                    this.m_onblurDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onfocus
        /// <summary>
        /// Focus uses the void pattern and is independent of onfocusin.
        /// </summary>
        public void onfocus(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onfocusDelegate != null)
                {
                    this.m_onfocusDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onscroll
        /// <summary>
        /// Scroll notifications are forwarded unchanged; nothing is returned.
        /// </summary>
        public void onscroll(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onscrollDelegate != null)
                {
                    this.m_onscrollDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onpropertychange
        /// <summary>
        /// Property-change notifications pass the raw event object to the handler, and the sink
        /// itself does not examine which property changed.
        /// </summary>
        public void onpropertychange(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onpropertychangeDelegate != null)
                {
                    this.m_onpropertychangeDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onlosecapture
        /// <summary>
        /// Loss of capture is notification-only and does nothing without a delegate.
        /// </summary>
        public void onlosecapture(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onlosecaptureDelegate != null)
                {
                    this.m_onlosecaptureDelegate(param0);
                    return;
                }
        }
        #endregion
        #region ondatasetcomplete
        /// <summary>
        /// Data-set completion is a void notification forwarded only when a handler is set.
        /// </summary>
        public void ondatasetcomplete(mshtml.IHTMLEventObj param0)
        {
                if (this.m_ondatasetcompleteDelegate != null)
                {
                    this.m_ondatasetcompleteDelegate(param0);
                    return;
                }
        }
        #endregion
        #region ondataavailable
        /// <summary>
        /// Data-available notifications use the same void dispatch.
        /// </summary>
        public void ondataavailable(mshtml.IHTMLEventObj param0)
        {
                if (this.m_ondataavailableDelegate != null)
                {
                    this.m_ondataavailableDelegate(param0);
                    return;
                }
        }
        #endregion
        #region ondatasetchanged
        /// <summary>
        /// Data-set changes are forwarded as notifications with no return value.
        /// </summary>
        public void ondatasetchanged(mshtml.IHTMLEventObj param0)
        {
                if (this.m_ondatasetchangedDelegate != null)
                {
                    this.m_ondatasetchangedDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onrowenter
        /// <summary>
        /// Row-enter only notifies, while its partner onrowexit must return a value.
        /// </summary>
        public void onrowenter(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onrowenterDelegate != null)
                {
                    this.m_onrowenterDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onrowexit
        /// <summary>
        /// Row-exit returns the handler's answer, or false when no row-exit handler is assigned.
        /// </summary>
        public bool onrowexit(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onrowexitDelegate != null)
            {
                return this.m_onrowexitDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onerrorupdate
        /// <summary>
        /// Error-update returns its handler's bool, with the usual false fallback.
        /// </summary>
        public bool onerrorupdate(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onerrorupdateDelegate != null)
            {
                return this.m_onerrorupdateDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onafterupdate
        /// <summary>
        /// After-update is a notification only. Its partner onbeforeupdate is the one that answers.
        /// </summary>
        public void onafterupdate(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onafterupdateDelegate != null)
                {
                    this.m_onafterupdateDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onbeforeupdate
        /// <summary>
        /// Before-update returns the handler's verdict, or false when nothing is assigned.
        /// </summary>
        public bool onbeforeupdate(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onbeforeupdateDelegate != null)
            {
                return this.m_onbeforeupdateDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region ondragstart
        /// <summary>
        /// Drag-start returns the handler's result. Without a handler it answers false, just like
        /// the other drag members that return values.
        /// </summary>
        public bool ondragstart(mshtml.IHTMLEventObj param0)
        {
            if (this.m_ondragstartDelegate != null)
            {
                return this.m_ondragstartDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onfilterchange
        /// <summary>
        /// Filter changes are forwarded as void notifications.
        /// </summary>
        public void onfilterchange(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onfilterchangeDelegate != null)
                {
                    this.m_onfilterchangeDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onselectstart
        /// <summary>
        /// Select-start answers with the handler's bool. It is separate from onselect, which only
        /// notifies.
        /// </summary>
        public bool onselectstart(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onselectstartDelegate != null)
            {
                return this.m_onselectstartDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onmouseup
        /// <summary>
        /// Mouse-up is forwarded to its own delegate with no return value.
        /// </summary>
        public void onmouseup(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmouseupDelegate != null)
                {
                    this.m_onmouseupDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onmousedown
        /// <summary>
        /// Mouse-down is a void dispatch, independent of onclick and onmouseup.
        /// </summary>
        public void onmousedown(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmousedownDelegate != null)
                {
                    this.m_onmousedownDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onmousemove
        /// <summary>
        /// Every mouse-move call goes straight to the handler if one is set, with no filtering.
        /// </summary>
        public void onmousemove(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmousemoveDelegate != null)
                {
                    this.m_onmousemoveDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onmouseover
        /// <summary>
        /// Mouse-over uses the void pattern; mouseenter has a separate delegate.
        /// </summary>
        public void onmouseover(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmouseoverDelegate != null)
                {
                    this.m_onmouseoverDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onmouseout
        /// <summary>
        /// Mouse-out only notifies and does not share a delegate with onmouseleave.
        /// </summary>
        public void onmouseout(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onmouseoutDelegate != null)
                {
                    this.m_onmouseoutDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onkeyup
        /// <summary>
        /// Key-up is a notification with nothing returned.
        /// </summary>
        public void onkeyup(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onkeyupDelegate != null)
                {
                    this.m_onkeyupDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onkeydown
        /// <summary>
        /// Key-down is void as well, so a handler cannot return an answer through this method.
        /// </summary>
        public void onkeydown(mshtml.IHTMLEventObj param0)
        {
                if (this.m_onkeydownDelegate != null)
                {
                    this.m_onkeydownDelegate(param0);
                    return;
                }
        }
        #endregion
        #region onkeypress
        /// <summary>
        /// The only key event here that returns a value: the handler's bool, or false when no
        /// key-press handler is set.
        /// </summary>
        public bool onkeypress(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onkeypressDelegate != null)
            {
                return this.m_onkeypressDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region ondblclick
        /// <summary>
        /// Double-click returns the handler's result, and false when the delegate is null.
        /// </summary>
        public bool ondblclick(mshtml.IHTMLEventObj param0)
        {
            if (this.m_ondblclickDelegate != null)
            {
                return this.m_ondblclickDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onclick
        /// <summary>
        /// Click returns its handler's answer. It is independent of onmousedown and onmouseup, so
        /// each needs its own delegate.
        /// </summary>
        public bool onclick(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onclickDelegate != null)
            {
                return this.m_onclickDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region onhelp
        /// <summary>
        /// Help returns the handler's bool, or false when no help handler is assigned.
        /// </summary>
        public bool onhelp(mshtml.IHTMLEventObj param0)
        {
            if (this.m_onhelpDelegate != null)
            {
                return this.m_onhelpDelegate(param0);
            }
            else
            {
                    return false;
            }
        }
        #endregion
        #region sink constructors
            /// <summary>
            /// Being internal, the sink can only be created by code in the same assembly. After
            /// construction, every event method takes its no-handler branch until a delegate is
            /// assigned.
            /// </summary>
            internal HTMLInputTextElementEvents2_SinkHelper()
        {
                // The cookie starts at zero, before any delegate is touched.
                this.m_dwCookie = 0;
                // Fields would default to null anyway; these explicit assignments make the
                // all-unhandled start state visible for each event.
                this.m_onabortDelegate = null;
                this.m_onerrorDelegate = null;
                this.m_onloadDelegate = null;
                this.m_onselectDelegate = null;
                this.m_onchangeDelegate = null;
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
			// The help delegate is the last one cleared. Adding an event member means adding both
			// its method and a line here to keep the all-null starting state complete.
			this.m_onhelpDelegate = null;
		}
		#endregion
	}
}
#pragma warning restore 1591
