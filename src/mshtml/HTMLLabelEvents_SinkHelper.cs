/*
 * Routes label events raised by the MSHTML page to optional managed handlers, with one delegate
 * field per event. Each interface method checks its own field. Void events call the handler when
 * one is set and otherwise do nothing. Bool events return the handler's result, or false when no
 * handler is set. The constructor clears the cookie and every handler field, so a fresh sink does
 * nothing until handlers are stored in those fields; no state is shared between events beyond
 * those fields, and no call order is required.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLLabelEvents_SinkHelper : HTMLLabelEvents
    {
        /// <summary>
        /// Handlers for the void events take no arguments and return nothing, so the sink passes on
        /// only the fact that the event fired; no details of the event reach the handler from here.
        /// </summary>
        public void onfocusout()
        {
            // The null check is what lets unset events pass silently; invoking a null delegate
            // would throw a NullReferenceException back to the caller.
            if (this.m_onfocusoutDelegate != null)
            {
                // An exception thrown by the handler is not caught here and passes straight back
                // to the caller of this method.
                this.m_onfocusoutDelegate();
            }
        }

        /// <summary>
        /// Focus-in and focus-out use separate fields, so setting one handler leaves the other
        /// event a no-op.
        /// </summary>
        public void onfocusin()
        {
            if (this.m_onfocusinDelegate != null)
            {
                this.m_onfocusinDelegate();
            }
        }

        public void ondeactivate()
        {
            if (this.m_ondeactivateDelegate != null)
            {
                this.m_ondeactivateDelegate();
            }
        }

        public void onactivate()
        {
            if (this.m_onactivateDelegate != null)
            {
                this.m_onactivateDelegate();
            }
        }

        /// <summary>
        /// This is the first of the bool events: the result is the handler's own answer, passed
        /// back unchanged, with false as the fallback when the field is empty. For example, with no
        /// handler set the method returns false, and with a handler that returns true it returns
        /// true.
        /// </summary>
        public bool onmousewheel()
        {
            // Checking for null first avoids calling an empty delegate, which would throw instead
            // of yielding false.
            if (this.m_onmousewheelDelegate == null)
            {
                return false;
            }
            return this.m_onmousewheelDelegate();
        }

        public void onmouseleave()
        {
            if (this.m_onmouseleaveDelegate != null)
            {
                this.m_onmouseleaveDelegate();
            }
        }

        public void onmouseenter()
        {
            if (this.m_onmouseenterDelegate != null)
            {
                this.m_onmouseenterDelegate();
            }
        }

        public void onresizeend()
        {
            if (this.m_onresizeendDelegate != null)
            {
                this.m_onresizeendDelegate();
            }
        }

        /// <summary>
        /// Start events such as resize start and move start return a value, while their matching
        /// end events return nothing; only the start side gives the handler a result to report.
        /// </summary>
        public bool onresizestart()
        {
            if (this.m_onresizestartDelegate == null)
            {
                return false;
            }
            return this.m_onresizestartDelegate();
        }

        public void onmoveend()
        {
            if (this.m_onmoveendDelegate != null)
            {
                this.m_onmoveendDelegate();
            }
        }

        public bool onmovestart()
        {
            if (this.m_onmovestartDelegate == null)
            {
                return false;
            }
            return this.m_onmovestartDelegate();
        }

        /// <summary>
        /// Control selection follows the same bool pattern; false is returned both when no handler
        /// is set and when the handler itself returns false, so the caller receives the same answer
        /// in both cases.
        /// </summary>
        public bool oncontrolselect()
        {
            if (this.m_oncontrolselectDelegate == null)
            {
                return false;
            }
            return this.m_oncontrolselectDelegate();
        }

        public void onmove()
        {
            if (this.m_onmoveDelegate != null)
            {
                this.m_onmoveDelegate();
            }
        }

        /// <summary>
        /// The before-activate and before-deactivate events are independent of activate and
        /// deactivate above; each reads only its own field, so a handler on one pair does not fire
        /// for the other.
        /// </summary>
        public bool onbeforeactivate()
        {
            if (this.m_onbeforeactivateDelegate == null)
            {
                return false;
            }
            return this.m_onbeforeactivateDelegate();
        }

        public bool onbeforedeactivate()
        {
            if (this.m_onbeforedeactivateDelegate == null)
            {
                return false;
            }
            return this.m_onbeforedeactivateDelegate();
        }

        public void onpage()
        {
            if (this.m_onpageDelegate != null)
            {
                this.m_onpageDelegate();
            }
        }

        public void onlayoutcomplete()
        {
            if (this.m_onlayoutcompleteDelegate != null)
            {
                this.m_onlayoutcompleteDelegate();
            }
        }

        /// <summary>
        /// Unlike the other before events, before-edit-focus is void, so its handler has no result
        /// to hand back.
        /// </summary>
        public void onbeforeeditfocus()
        {
            if (this.m_onbeforeeditfocusDelegate != null)
            {
                this.m_onbeforeeditfocusDelegate();
            }
        }

        public void onreadystatechange()
        {
            if (this.m_onreadystatechangeDelegate != null)
            {
                this.m_onreadystatechangeDelegate();
            }
        }

        /// <summary>
        /// The row and cell events are dispatched the same way as any other void event; the sink
        /// holds no row or cell data of its own.
        /// </summary>
        public void oncellchange()
        {
            if (this.m_oncellchangeDelegate != null)
            {
                this.m_oncellchangeDelegate();
            }
        }

        public void onrowsinserted()
        {
            if (this.m_onrowsinsertedDelegate != null)
            {
                this.m_onrowsinsertedDelegate();
            }
        }

        public void onrowsdelete()
        {
            if (this.m_onrowsdeleteDelegate != null)
            {
                this.m_onrowsdeleteDelegate();
            }
        }

        /// <summary>
        /// The context menu event returns the handler's bool unchanged, so whatever the handler
        /// decides is all the caller receives.
        /// </summary>
        public bool oncontextmenu()
        {
            if (this.m_oncontextmenuDelegate == null)
            {
                return false;
            }
            return this.m_oncontextmenuDelegate();
        }

        public bool onpaste()
        {
            if (this.m_onpasteDelegate == null)
            {
                return false;
            }
            return this.m_onpasteDelegate();
        }

        /// <summary>
        /// Each clipboard action has a before event and a main event, all bool and each with its
        /// own field. The sink does not call one from the other, so a handler for before-paste is
        /// not run by paste.
        /// </summary>
        public bool onbeforepaste()
        {
            if (this.m_onbeforepasteDelegate == null)
            {
                return false;
            }
            return this.m_onbeforepasteDelegate();
        }

        public bool oncopy()
        {
            if (this.m_oncopyDelegate == null)
            {
                return false;
            }
            return this.m_oncopyDelegate();
        }

        public bool onbeforecopy()
        {
            if (this.m_onbeforecopyDelegate == null)
            {
                return false;
            }
            return this.m_onbeforecopyDelegate();
        }

        public bool oncut()
        {
            if (this.m_oncutDelegate == null)
            {
                return false;
            }
            return this.m_oncutDelegate();
        }

        public bool onbeforecut()
        {
            if (this.m_onbeforecutDelegate == null)
            {
                return false;
            }
            return this.m_onbeforecutDelegate();
        }

        /// <summary>
        /// The drag and drop events are split between bool ones (drop, drag over, drag enter, drag
        /// and drag start) and void ones (drag leave and drag end); only the bool ones let the
        /// handler report a result.
        /// </summary>
        public bool ondrop()
        {
            if (this.m_ondropDelegate == null)
            {
                return false;
            }
            return this.m_ondropDelegate();
        }

        public void ondragleave()
        {
            if (this.m_ondragleaveDelegate != null)
            {
                this.m_ondragleaveDelegate();
            }
        }

        public bool ondragover()
        {
            if (this.m_ondragoverDelegate == null)
            {
                return false;
            }
            return this.m_ondragoverDelegate();
        }

        public bool ondragenter()
        {
            if (this.m_ondragenterDelegate == null)
            {
                return false;
            }
            return this.m_ondragenterDelegate();
        }

        public void ondragend()
        {
            if (this.m_ondragendDelegate != null)
            {
                this.m_ondragendDelegate();
            }
        }

        public bool ondrag()
        {
            if (this.m_ondragDelegate == null)
            {
                return false;
            }
            return this.m_ondragDelegate();
        }

        /// <summary>
        /// Resize reads a different field from resize start and resize end, so all three handlers
        /// must be set separately.
        /// </summary>
        public void onresize()
        {
            if (this.m_onresizeDelegate != null)
            {
                this.m_onresizeDelegate();
            }
        }

        public void onblur()
        {
            if (this.m_onblurDelegate != null)
            {
                this.m_onblurDelegate();
            }
        }

        /// <summary>
        /// Focus and blur mirror focus-in and focus-out but use their own fields; one call into
        /// this sink runs at most one handler.
        /// </summary>
        public void onfocus()
        {
            if (this.m_onfocusDelegate != null)
            {
                this.m_onfocusDelegate();
            }
        }

        public void onscroll()
        {
            if (this.m_onscrollDelegate != null)
            {
                this.m_onscrollDelegate();
            }
        }

        /// <summary>
        /// Property changes arrive like any other void event, with no property name passed to the
        /// handler.
        /// </summary>
        public void onpropertychange()
        {
            if (this.m_onpropertychangeDelegate != null)
            {
                this.m_onpropertychangeDelegate();
            }
        }

        public void onlosecapture()
        {
            if (this.m_onlosecaptureDelegate != null)
            {
                this.m_onlosecaptureDelegate();
            }
        }

        public void ondatasetcomplete()
        {
            if (this.m_ondatasetcompleteDelegate != null)
            {
                this.m_ondatasetcompleteDelegate();
            }
        }

        public void ondataavailable()
        {
            if (this.m_ondataavailableDelegate != null)
            {
                this.m_ondataavailableDelegate();
            }
        }

        public void ondatasetchanged()
        {
            if (this.m_ondatasetchangedDelegate != null)
            {
                this.m_ondatasetchangedDelegate();
            }
        }

        public void onrowenter()
        {
            if (this.m_onrowenterDelegate != null)
            {
                this.m_onrowenterDelegate();
            }
        }

        /// <summary>
        /// Row exit is bool while row enter is void. The data events follow the same split: error
        /// update and before update return a result, and after update returns none.
        /// </summary>
        public bool onrowexit()
        {
            if (this.m_onrowexitDelegate == null)
            {
                return false;
            }
            return this.m_onrowexitDelegate();
        }

        public bool onerrorupdate()
        {
            if (this.m_onerrorupdateDelegate == null)
            {
                return false;
            }
            return this.m_onerrorupdateDelegate();
        }

        public void onafterupdate()
        {
            if (this.m_onafterupdateDelegate != null)
            {
                this.m_onafterupdateDelegate();
            }
        }

        public bool onbeforeupdate()
        {
            if (this.m_onbeforeupdateDelegate == null)
            {
                return false;
            }
            return this.m_onbeforeupdateDelegate();
        }

        /// <summary>
        /// Drag start uses its own field and calls none of the other drag handlers, so setting
        /// m_ondragDelegate alone does not react to a drag starting.
        /// </summary>
        public bool ondragstart()
        {
            if (this.m_ondragstartDelegate == null)
            {
                return false;
            }
            return this.m_ondragstartDelegate();
        }

        public void onfilterchange()
        {
            if (this.m_onfilterchangeDelegate != null)
            {
                this.m_onfilterchangeDelegate();
            }
        }

        /// <summary>
        /// Select start returns false when no handler is set, the same fallback as every other bool
        /// event in this class.
        /// </summary>
        public bool onselectstart()
        {
            if (this.m_onselectstartDelegate == null)
            {
                return false;
            }
            return this.m_onselectstartDelegate();
        }

        /// <summary>
        /// Mouse button and movement events are void; each handler runs once per call and its
        /// outcome is not reported back.
        /// </summary>
        public void onmouseup()
        {
            if (this.m_onmouseupDelegate != null)
            {
                this.m_onmouseupDelegate();
            }
        }

        public void onmousedown()
        {
            if (this.m_onmousedownDelegate != null)
            {
                this.m_onmousedownDelegate();
            }
        }

        public void onmousemove()
        {
            if (this.m_onmousemoveDelegate != null)
            {
                this.m_onmousemoveDelegate();
            }
        }

        public void onmouseover()
        {
            if (this.m_onmouseoverDelegate != null)
            {
                this.m_onmouseoverDelegate();
            }
        }

        public void onmouseout()
        {
            if (this.m_onmouseoutDelegate != null)
            {
                this.m_onmouseoutDelegate();
            }
        }

        public void onkeyup()
        {
            if (this.m_onkeyupDelegate != null)
            {
                this.m_onkeyupDelegate();
            }
        }

        public void onkeydown()
        {
            if (this.m_onkeydownDelegate != null)
            {
                this.m_onkeydownDelegate();
            }
        }

        /// <summary>
        /// Key press returns a result while key up and key down do not, so only key press lets the
        /// handler's answer reach the caller.
        /// </summary>
        public bool onkeypress()
        {
            if (this.m_onkeypressDelegate == null)
            {
                return false;
            }
            return this.m_onkeypressDelegate();
        }

        public bool ondblclick()
        {
            if (this.m_ondblclickDelegate == null)
            {
                return false;
            }
            return this.m_ondblclickDelegate();
        }

        /// <summary>
        /// Click, double click and help all share the bool pattern: with a handler returning true
        /// the method returns true, and with no handler it returns false.
        /// </summary>
        public bool onclick()
        {
            if (this.m_onclickDelegate == null)
            {
                return false;
            }
            return this.m_onclickDelegate();
        }

        public bool onhelp()
        {
            if (this.m_onhelpDelegate == null)
            {
                return false;
            }
            return this.m_onhelpDelegate();
        }

        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create a sink; the
        /// new instance starts with every event unhandled.
        /// </summary>
        internal HTMLLabelEvents_SinkHelper()
        {
            // The cookie starts at zero; this constructor gives it no other value.
            this.m_dwCookie = 0;
            // Clearing each field to null keeps every method above on its no-handler branch until
            // a delegate is assigned, so void events do nothing and bool events return false.
            this.m_onfocusoutDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_onmouseleaveDelegate = null;
            this.m_onmouseenterDelegate = null;
            this.m_onresizeendDelegate = null;
            this.m_onresizestartDelegate = null;
            this.m_onmoveendDelegate = null;
            this.m_onmovestartDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onmoveDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_onbeforedeactivateDelegate = null;
            this.m_onpageDelegate = null;
            this.m_onlayoutcompleteDelegate = null;
            this.m_onbeforeeditfocusDelegate = null;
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
