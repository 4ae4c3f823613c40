/*
 * Forwards the events of a table element's dispatch event interface to per-event delegate fields,
 * one handler per event. Each handler reads its own delegate field and calls that delegate only
 * when it is set. Handlers declared bool return the delegate's result, or false when no delegate
 * is set. Void handlers just call the delegate or do nothing. The internal constructor clears
 * every delegate field and m_dwCookie, so a new instance ignores every event until code in the
 * same assembly assigns the delegates.
 */
namespace mshtml
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;


    /// <summary>
    /// Helper for sinking events for a dispatch interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLTableEvents2_SinkHelper
    {
        // Each event handler calls a delegate if it is not null, which is what actually sends the event to the
        // consuming code.
        /// <summary>
        /// Delegate onmousewheel.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj param0) {
            // When a delegate is set, its bool result is passed straight back to the caller with
            // no change. Whatever that delegate decides about the wheel event is exactly what this
            // handler reports.
            if (m_onmousewheelDelegate != null) return m_onmousewheelDelegate(param0);
            // With no delegate the handler returns false. This is the same value a delegate that
            // returns false would give, so the caller cannot tell an unhandled event from one a
            // delegate answered with false.
            return false;
        }

        /// <summary>
        /// Delegate onresizeend.
        /// </summary>
        public void onresizeend(IHTMLEventObj param0) {
            // A void handler has nothing to report, so when no delegate is set the event is
            // dropped without trace. There is no try/catch here, so an exception thrown by the
            // delegate reaches whoever raised the event.
            if (m_onresizeendDelegate != null) m_onresizeendDelegate(param0);
        }

        /// <summary>
        /// Delegate onresizestart.
        /// </summary>
        public bool onresizestart(IHTMLEventObj param0) {
            // Resize and move come in start/end pairs. Only the start handler returns a value, for
            // example onresizestart returns bool while onresizeend is void, so only the start of
            // an operation can pass an answer back.
            if (m_onresizestartDelegate != null) return m_onresizestartDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onmoveend.
        /// </summary>
        public void onmoveend(IHTMLEventObj param0) {
            if (m_onmoveendDelegate != null) m_onmoveendDelegate(param0);
        }

        /// <summary>
        /// Delegate onmovestart.
        /// </summary>
        public bool onmovestart(IHTMLEventObj param0) {
            // As with resize, onmovestart gives the delegate's bool back and falls back to false,
            // while onmoveend and onmove are void and only notify.
            if (m_onmovestartDelegate != null) return m_onmovestartDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate oncontrolselect.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj param0) {
            // Control selection returns the delegate's bool. Without a delegate it returns false,
            // just like the other bool handlers.
            if (m_oncontrolselectDelegate != null) return m_oncontrolselectDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onmove.
        /// </summary>
        public void onmove(IHTMLEventObj param0) {
            if (m_onmoveDelegate != null) m_onmoveDelegate(param0);
        }

        /// <summary>
        /// Delegate onfocusout.
        /// </summary>
        public void onfocusout(IHTMLEventObj param0) {
            if (m_onfocusoutDelegate != null) m_onfocusoutDelegate(param0);
        }

        /// <summary>
        /// Delegate onfocusin.
        /// </summary>
        public void onfocusin(IHTMLEventObj param0) {
            if (m_onfocusinDelegate != null) m_onfocusinDelegate(param0);
        }

        /// <summary>
        /// Delegate onbeforeactivate.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj param0) {
            // The before-activate and before-deactivate handlers return bool, while onactivate and
            // ondeactivate are void. Only the step that runs before a focus change carries a
            // result back.
            if (m_onbeforeactivateDelegate != null) return m_onbeforeactivateDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onbeforedeactivate.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj param0) {
            if (m_onbeforedeactivateDelegate != null) return m_onbeforedeactivateDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate ondeactivate.
        /// </summary>
        public void ondeactivate(IHTMLEventObj param0) {
            // Like the other void handlers, this does nothing when its delegate is null.
            // Deactivation therefore gives no reply even when a delegate is set.
            if (m_ondeactivateDelegate != null) m_ondeactivateDelegate(param0);
        }

        /// <summary>
        /// Delegate onactivate.
        /// </summary>
        public void onactivate(IHTMLEventObj param0) {
            if (m_onactivateDelegate != null) m_onactivateDelegate(param0);
        }

        /// <summary>
        /// Delegate onmouseleave.
        /// </summary>
        public void onmouseleave(IHTMLEventObj param0) {
            if (m_onmouseleaveDelegate != null) m_onmouseleaveDelegate(param0);
        }

        /// <summary>
        /// Delegate onmouseenter.
        /// </summary>
        public void onmouseenter(IHTMLEventObj param0) {
            if (m_onmouseenterDelegate != null) m_onmouseenterDelegate(param0);
        }

        /// <summary>
        /// Delegate onpage.
        /// </summary>
        public void onpage(IHTMLEventObj param0) {
            // Page, layout-complete, ready-state and cell or row change events are void. They
            // notify their delegate and give nothing back whether or not it is set.
            if (m_onpageDelegate != null) m_onpageDelegate(param0);
        }

        /// <summary>
        /// Delegate onlayoutcomplete.
        /// </summary>
        public void onlayoutcomplete(IHTMLEventObj param0) {
            if (m_onlayoutcompleteDelegate != null) m_onlayoutcompleteDelegate(param0);
        }

        /// <summary>
        /// Delegate onreadystatechange.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj param0) {
            if (m_onreadystatechangeDelegate != null) m_onreadystatechangeDelegate(param0);
        }

        /// <summary>
        /// Delegate oncellchange.
        /// </summary>
        public void oncellchange(IHTMLEventObj param0) {
            if (m_oncellchangeDelegate != null) m_oncellchangeDelegate(param0);
        }

        /// <summary>
        /// Delegate onrowsinserted.
        /// </summary>
        public void onrowsinserted(IHTMLEventObj param0) {
            if (m_onrowsinsertedDelegate != null) m_onrowsinsertedDelegate(param0);
        }

        /// <summary>
        /// Delegate onrowsdelete.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj param0) {
            if (m_onrowsdeleteDelegate != null) m_onrowsdeleteDelegate(param0);
        }

        /// <summary>
        /// Delegate oncontextmenu.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj param0) {
            // The context menu handler is bool, so its delegate's answer reaches the caller. If it
            // is not set, the caller gets false.
            if (m_oncontextmenuDelegate != null) return m_oncontextmenuDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onpaste.
        /// </summary>
        public bool onpaste(IHTMLEventObj param0) {
            // Clipboard events use bool for both steps. For paste, cut and copy, the before
            // handler and the action handler each return their delegate's result on their own,
            // with no link between the two calls.
            if (m_onpasteDelegate != null) return m_onpasteDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onbeforepaste.
        /// </summary>
        public bool onbeforepaste(IHTMLEventObj param0) {
            // The before-paste result does not feed into onpaste. The two delegates are separate
            // fields and each handler looks only at its own.
            if (m_onbeforepasteDelegate != null) return m_onbeforepasteDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate oncopy.
        /// </summary>
        public bool oncopy(IHTMLEventObj param0) {
            if (m_oncopyDelegate != null) return m_oncopyDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onbeforecopy.
        /// </summary>
        public bool onbeforecopy(IHTMLEventObj param0) {
            if (m_onbeforecopyDelegate != null) return m_onbeforecopyDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate oncut.
        /// </summary>
        public bool oncut(IHTMLEventObj param0) {
            if (m_oncutDelegate != null) return m_oncutDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onbeforecut.
        /// </summary>
        public bool onbeforecut(IHTMLEventObj param0) {
            if (m_onbeforecutDelegate != null) return m_onbeforecutDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate ondrop.
        /// </summary>
        public bool ondrop(IHTMLEventObj param0) {
            // Drop returns the delegate's bool, or false when none is set.
            if (m_ondropDelegate != null) return m_ondropDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate ondragleave.
        /// </summary>
        public void ondragleave(IHTMLEventObj param0) {
            // In the drag group only ondragleave and ondragend are void. Drop, dragover,
            // dragenter, drag and dragstart return the delegate's bool, or false when it is
            // absent.
            if (m_ondragleaveDelegate != null) m_ondragleaveDelegate(param0);
        }

        /// <summary>
        /// Delegate ondragover.
        /// </summary>
        public bool ondragover(IHTMLEventObj param0) {
            if (m_ondragoverDelegate != null) return m_ondragoverDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate ondragenter.
        /// </summary>
        public bool ondragenter(IHTMLEventObj param0) {
            if (m_ondragenterDelegate != null) return m_ondragenterDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate ondragend.
        /// </summary>
        public void ondragend(IHTMLEventObj param0) {
            if (m_ondragendDelegate != null) m_ondragendDelegate(param0);
        }

        /// <summary>
        /// Delegate ondrag.
        /// </summary>
        public bool ondrag(IHTMLEventObj param0) {
            if (m_ondragDelegate != null) return m_ondragDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onresize.
        /// </summary>
        public void onresize(IHTMLEventObj param0) {
            // Resize, blur, focus, scroll, property change and lose-capture are all void forwards.
            // A null delegate makes each one a no-op.
            if (m_onresizeDelegate != null) m_onresizeDelegate(param0);
        }

        /// <summary>
        /// Delegate onblur.
        /// </summary>
        public void onblur(IHTMLEventObj param0) {
            if (m_onblurDelegate != null) m_onblurDelegate(param0);
        }

        /// <summary>
        /// Delegate onfocus.
        /// </summary>
        public void onfocus(IHTMLEventObj param0) {
            if (m_onfocusDelegate != null) m_onfocusDelegate(param0);
        }

        /// <summary>
        /// Delegate onscroll.
        /// </summary>
        public void onscroll(IHTMLEventObj param0) {
            if (m_onscrollDelegate != null) m_onscrollDelegate(param0);
        }

        /// <summary>
        /// Delegate onpropertychange.
        /// </summary>
        public void onpropertychange(IHTMLEventObj param0) {
            if (m_onpropertychangeDelegate != null) m_onpropertychangeDelegate(param0);
        }

        /// <summary>
        /// Delegate onlosecapture.
        /// </summary>
        public void onlosecapture(IHTMLEventObj param0) {
            if (m_onlosecaptureDelegate != null) m_onlosecaptureDelegate(param0);
        }

        /// <summary>
        /// Delegate ondatasetcomplete.
        /// </summary>
        public void ondatasetcomplete(IHTMLEventObj param0) {
            // The data events ondatasetcomplete, ondataavailable and ondatasetchanged are void.
            // Nothing their delegates do can be reported back through these handlers.
            if (m_ondatasetcompleteDelegate != null) m_ondatasetcompleteDelegate(param0);
        }

        /// <summary>
        /// Delegate ondataavailable.
        /// </summary>
        public void ondataavailable(IHTMLEventObj param0) {
            if (m_ondataavailableDelegate != null) m_ondataavailableDelegate(param0);
        }

        /// <summary>
        /// Delegate ondatasetchanged.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj param0) {
            if (m_ondatasetchangedDelegate != null) m_ondatasetchangedDelegate(param0);
        }

        /// <summary>
        /// Delegate onrowenter.
        /// </summary>
        public void onrowenter(IHTMLEventObj param0) {
            // Row entry is void but onrowexit returns bool. Of the two row-movement events, only
            // leaving a row passes the delegate's answer back.
            if (m_onrowenterDelegate != null) m_onrowenterDelegate(param0);
        }

        /// <summary>
        /// Delegate onrowexit.
        /// </summary>
        public bool onrowexit(IHTMLEventObj param0) {
            if (m_onrowexitDelegate != null) return m_onrowexitDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onerrorupdate.
        /// </summary>
        public bool onerrorupdate(IHTMLEventObj param0) {
            // Error-update and before-update return the delegate's bool, while after-update is
            // void. Only the steps around an update, not its completion, can send a result back.
            if (m_onerrorupdateDelegate != null) return m_onerrorupdateDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onafterupdate.
        /// </summary>
        public void onafterupdate(IHTMLEventObj param0) {
            if (m_onafterupdateDelegate != null) m_onafterupdateDelegate(param0);
        }

        /// <summary>
        /// Delegate onbeforeupdate.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj param0) {
            if (m_onbeforeupdateDelegate != null) return m_onbeforeupdateDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate ondragstart.
        /// </summary>
        public bool ondragstart(IHTMLEventObj param0) {
            // The drag start handler returns the delegate's result, or false when none is set.
            if (m_ondragstartDelegate != null) return m_ondragstartDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onfilterchange.
        /// </summary>
        public void onfilterchange(IHTMLEventObj param0) {
            if (m_onfilterchangeDelegate != null) m_onfilterchangeDelegate(param0);
        }

        /// <summary>
        /// Delegate onselectstart.
        /// </summary>
        public bool onselectstart(IHTMLEventObj param0) {
            // Select-start is bool, while the filter-change handler above it is void.
            if (m_onselectstartDelegate != null) return m_onselectstartDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onmouseup.
        /// </summary>
        public void onmouseup(IHTMLEventObj param0) {
            // The mouse button, move, over and out handlers are void. Of the mouse events only
            // onclick, ondblclick and onmousewheel return bool.
            if (m_onmouseupDelegate != null) m_onmouseupDelegate(param0);
        }

        /// <summary>
        /// Delegate onmousedown.
        /// </summary>
        public void onmousedown(IHTMLEventObj param0) {
            if (m_onmousedownDelegate != null) m_onmousedownDelegate(param0);
        }

        /// <summary>
        /// Delegate onmousemove.
        /// </summary>
        public void onmousemove(IHTMLEventObj param0) {
            if (m_onmousemoveDelegate != null) m_onmousemoveDelegate(param0);
        }

        /// <summary>
        /// Delegate onmouseover.
        /// </summary>
        public void onmouseover(IHTMLEventObj param0) {
            if (m_onmouseoverDelegate != null) m_onmouseoverDelegate(param0);
        }

        /// <summary>
        /// Delegate onmouseout.
        /// </summary>
        public void onmouseout(IHTMLEventObj param0) {
            if (m_onmouseoutDelegate != null) m_onmouseoutDelegate(param0);
        }

        /// <summary>
        /// Delegate onkeyup.
        /// </summary>
        public void onkeyup(IHTMLEventObj param0) {
            // Key up and key down are void, while onkeypress below returns the delegate's bool.
            if (m_onkeyupDelegate != null) m_onkeyupDelegate(param0);
        }

        /// <summary>
        /// Delegate onkeydown.
        /// </summary>
        public void onkeydown(IHTMLEventObj param0) {
            if (m_onkeydownDelegate != null) m_onkeydownDelegate(param0);
        }

        /// <summary>
        /// Delegate onkeypress.
        /// </summary>
        public bool onkeypress(IHTMLEventObj param0) {
            // Key press returns the delegate's result, or false when no delegate is set.
            if (m_onkeypressDelegate != null) return m_onkeypressDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate ondblclick.
        /// </summary>
        public bool ondblclick(IHTMLEventObj param0) {
            if (m_ondblclickDelegate != null) return m_ondblclickDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onclick.
        /// </summary>
        public bool onclick(IHTMLEventObj param0) {
            // Click returns whatever its delegate returns. Without one it returns false, the same
            // as ondblclick.
            if (m_onclickDelegate != null) return m_onclickDelegate(param0);
            return false;
        }

        /// <summary>
        /// Delegate onhelp.
        /// </summary>
        public bool onhelp(IHTMLEventObj param0) {
            // Help is the last bool handler. It follows the same rule: the delegate's result when
            // set, false otherwise.
            if (m_onhelpDelegate != null) return m_onhelpDelegate(param0);
            return false;
        }

        /// <summary>
        /// Being internal, the constructor can only be called from inside the assembly. It writes
        /// every field explicitly, so a new instance starts with each handler in its fall-through
        /// state.
        /// </summary>
        internal HTMLTableEvents2_SinkHelper() {
            // m_dwCookie starts at zero before any delegate is assigned.
            m_dwCookie = 0;
            // Each delegate set to null here makes its matching handler return false or do
            // nothing. The fields are cleared in the same order as the handlers above, which makes
            // it easy to check that none was missed.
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
            // After this last assignment every delegate field is null, so every one of the
            // handlers above starts in its fall-through state.
            m_onhelpDelegate = null;
        }
    }
}
