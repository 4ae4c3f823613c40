/*
 * Receives MSHTML element event calls through the HTMLElementEvents interface and hands each one
 * to a delegate held in a field for that event. Every event method reads only its own field, so
 * handlers for different events are independent and may be assigned in any order. When a field is
 * null the event is dropped. Methods with no result just return. Methods returning bool yield
 * false, and otherwise pass the handler's own result back to the caller. The constructor starts
 * the cookie at zero and every handler field at null, so a new instance forwards nothing until
 * handlers are assigned.
 */
using System.Runtime.InteropServices;

namespace mshtml
{
	/// <summary>
	/// A helper class that receives HTML element events and forwards them
	/// to the registered event delegates.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class HTMLElementEvents_SinkHelper
		: mshtml.HTMLElementEvents
    {
        /// <summary>
        /// With no handler assigned, the call returns without effect and without an exception. The
        /// else branch only spells out that early return and changes nothing.
        /// </summary>
        public void onfocusout()
        {
            // fire the onfocusout event
            if (m_onfocusoutDelegate != null)
                m_onfocusoutDelegate();
            else
                return;
        }

        /// <summary>
        /// Follows the same shape as onfocusout. A null field means the focus-in notification is
        /// ignored and nothing is reported back.
        /// </summary>
        public void onfocusin()
        {
            // fire the onfocusin event
            if (m_onfocusinDelegate != null)
                m_onfocusinDelegate();
            else
                return;
        }

        /// <summary>
        /// Deactivation here is a void notification. Its bool counterpart, onbeforedeactivate, is
        /// the one whose result reaches the caller.
        /// </summary>
        public void ondeactivate()
        {
            // fire the ondeactivate event
            if (m_ondeactivateDelegate != null)
                m_ondeactivateDelegate();
            else
                return;
        }

        /// <summary>
        /// As with ondeactivate, the handler's outcome is not passed back. Only onbeforeactivate
        /// returns a value for activation.
        /// </summary>
        public void onactivate()
        {
            // fire the onactivate event
            if (m_onactivateDelegate != null)
                m_onactivateDelegate();
            else
                return;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the delegate is invoked only when the field is
        /// non-null. With no handler the result is false. With a handler that returns true, the
        /// result is true.
        /// </summary>
        public bool onmousewheel()
        {
            // fire the onmousewheel event
            return m_onmousewheelDelegate != null && m_onmousewheelDelegate();
        }

        /// <summary>
        /// Leave and enter are tracked by separate fields, so setting one handler does not cause
        /// the other event to be forwarded.
        /// </summary>
        public void onmouseleave()
        {
            // fire the onmouseleave event
            if (m_onmouseleaveDelegate != null)
                m_onmouseleaveDelegate();
            else
                return;
        }

        public void onmouseenter()
        {
            // fire the onmouseenter event
            if (m_onmouseenterDelegate != null)
                m_onmouseenterDelegate();
            else
                return;
        }

        /// <summary>
        /// Returns nothing, unlike onresizestart, so a handler here cannot pass any value back.
        /// </summary>
        public void onresizeend()
        {
            // fire the onresizeend event
            if (m_onresizeendDelegate != null)
                m_onresizeendDelegate();
            else
                return;
        }

        /// <summary>
        /// Among the resize events, only the start event reports a bool, taken from the handler or
        /// false when none is set.
        /// </summary>
        public bool onresizestart()
        {
            // fire the onresizestart event
            return m_onresizestartDelegate != null && m_onresizestartDelegate();
        }

        /// <summary>
        /// A void counterpart to onmovestart. The handler runs only if assigned, and nothing is
        /// returned either way.
        /// </summary>
        public void onmoveend()
        {
            // fire the onmoveend event
            if (m_onmoveendDelegate != null)
                m_onmoveendDelegate();
            else
                return;
        }

        /// <summary>
        /// If the delegate holds several combined handlers, C# returns the result of the last one
        /// invoked. Earlier handlers' results are discarded.
        /// </summary>
        public bool onmovestart()
        {
            // fire the onmovestart event
            return m_onmovestartDelegate != null && m_onmovestartDelegate();
        }

        /// <summary>
        /// With no handler the result is false. Otherwise the handler's bool is passed back
        /// unchanged.
        /// </summary>
        public bool oncontrolselect()
        {
            // fire the oncontrolselect event
            return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate();
        }

        /// <summary>
        /// The plain move notification is void, like onmoveend.
        /// </summary>
        public void onmove()
        {
            // fire the onmove event
            if (m_onmoveDelegate != null)
                m_onmoveDelegate();
            else
                return;
        }

        /// <summary>
        /// Gives false when unset. A handler returning true makes the method return true.
        /// </summary>
        public bool onbeforeactivate()
        {
            // fire the onbeforeactivate event
            return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate();
        }

        /// <summary>
        /// Mirrors onbeforeactivate, but reads its own field, so each of the two can be handled
        /// separately.
        /// </summary>
        public bool onbeforedeactivate()
        {
            // fire the onbeforedeactivate event
            return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate();
        }

        /// <summary>
        /// Runs the handler only when one is assigned and reports nothing back.
        /// </summary>
        public void onpage()
        {
            // fire the onpage event
            if (m_onpageDelegate != null)
                m_onpageDelegate();
            else
                return;
        }

        public void onlayoutcomplete()
        {
            // fire the onlayoutcomplete event
            if (m_onlayoutcompleteDelegate != null)
                m_onlayoutcompleteDelegate();
            else
                return;
        }

        public void onbeforeeditfocus()
        {
            // fire the onbeforeeditfocus event
            if (m_onbeforeeditfocusDelegate != null)
                m_onbeforeeditfocusDelegate();
            else
                return;
        }

        /// <summary>
        /// A null field makes this a no-op, so no separate subscription check is needed.
        /// </summary>
        public void onreadystatechange()
        {
            // fire the onreadystatechange event
            if (m_onreadystatechangeDelegate != null)
                m_onreadystatechangeDelegate();
            else
                return;
        }

        public void oncellchange()
        {
            // fire the oncellchange event
            if (m_oncellchangeDelegate != null)
                m_oncellchangeDelegate();
            else
                return;
        }

        /// <summary>
        /// Row insertion and row deletion are separate fields. Assigning one does not forward the
        /// other.
        /// </summary>
        public void onrowsinserted()
        {
            // fire the onrowsinserted event
            if (m_onrowsinsertedDelegate != null)
                m_onrowsinsertedDelegate();
            else
                return;
        }

        public void onrowsdelete()
        {
            // fire the onrowsdelete event
            if (m_onrowsdeleteDelegate != null)
                m_onrowsdeleteDelegate();
            else
                return;
        }

        /// <summary>
        /// The bool handler's result is returned directly. An unset field yields false rather than
        /// throwing.
        /// </summary>
        public bool oncontextmenu()
        {
            // fire the oncontextmenu event
            return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate();
        }

        /// <summary>
        /// The clipboard events paste, copy and cut, and their before forms, all return bool. Each
        /// gives false whenever its own field is unset.
        /// </summary>
        public bool onpaste()
        {
            // fire the onpaste event
            return m_onpasteDelegate != null && m_onpasteDelegate();
        }

        /// <summary>
        /// Reads only the before-paste field, so a handler assigned for onpaste alone leaves this
        /// method returning false.
        /// </summary>
        public bool onbeforepaste()
        {
            // fire the onbeforepaste event
            return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate();
        }

        public bool oncopy()
        {
            // fire the oncopy event
            return m_oncopyDelegate != null && m_oncopyDelegate();
        }

        /// <summary>
        /// Independent of oncopy. Each of the two needs its own handler before it returns anything
        /// other than false.
        /// </summary>
        public bool onbeforecopy()
        {
            // fire the onbeforecopy event
            return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate();
        }

        public bool oncut()
        {
            // fire the oncut event
            return m_oncutDelegate != null && m_oncutDelegate();
        }

        /// <summary>
        /// The same short-circuit pattern as the other clipboard methods. The delegate is never
        /// invoked through a null field.
        /// </summary>
        public bool onbeforecut()
        {
            // fire the onbeforecut event
            return m_onbeforecutDelegate != null && m_onbeforecutDelegate();
        }

        /// <summary>
        /// Like ondragover, ondragenter and ondrag, the drop event returns bool. The leave and end
        /// events are void.
        /// </summary>
        public bool ondrop()
        {
            // fire the ondrop event
            return m_ondropDelegate != null && m_ondropDelegate();
        }

        /// <summary>
        /// Void, so any value a handler might compute cannot reach the caller.
        /// </summary>
        public void ondragleave()
        {
            // fire the ondragleave event
            if (m_ondragleaveDelegate != null)
                m_ondragleaveDelegate();
            else
                return;
        }

        /// <summary>
        /// Yields false when no handler is set. Otherwise it returns the handler's result.
        /// </summary>
        public bool ondragover()
        {
            // fire the ondragover event
            return m_ondragoverDelegate != null && m_ondragoverDelegate();
        }

        public bool ondragenter()
        {
            // fire the ondragenter event
            return m_ondragenterDelegate != null && m_ondragenterDelegate();
        }

        /// <summary>
        /// Marks the close of a drag in the void group. Nothing is reported back.
        /// </summary>
        public void ondragend()
        {
            // fire the ondragend event
            if (m_ondragendDelegate != null)
                m_ondragendDelegate();
            else
                return;
        }

        /// <summary>
        /// Reads its own field only, separate from ondragstart.
        /// </summary>
        public bool ondrag()
        {
            // fire the ondrag event
            return m_ondragDelegate != null && m_ondragDelegate();
        }

        public void onresize()
        {
            // fire the onresize event
            if (m_onresizeDelegate != null)
                m_onresizeDelegate();
            else
                return;
        }

        public void onblur()
        {
            // fire the onblur event
            if (m_onblurDelegate != null)
                m_onblurDelegate();
            else
                return;
        }

        public void onfocus()
        {
            // fire the onfocus event
            if (m_onfocusDelegate != null)
                m_onfocusDelegate();
            else
                return;
        }

        /// <summary>
        /// Scroll notifications are forwarded only if a handler exists. There is no buffering, so
        /// events that arrive before assignment are lost.
        /// </summary>
        public void onscroll()
        {
            // fire the onscroll event
            if (m_onscrollDelegate != null)
                m_onscrollDelegate();
            else
                return;
        }

        /// <summary>
        /// Invokes the handler with no arguments, so the handler receives no details through this
        /// call.
        /// </summary>
        public void onpropertychange()
        {
            // fire the onpropertychange event
            if (m_onpropertychangeDelegate != null)
                m_onpropertychangeDelegate();
            else
                return;
        }

        public void onlosecapture()
        {
            // fire the onlosecapture event
            if (m_onlosecaptureDelegate != null)
                m_onlosecaptureDelegate();
            else
                return;
        }

        public void ondatasetcomplete()
        {
            // fire the ondatasetcomplete event
            if (m_ondatasetcompleteDelegate != null)
                m_ondatasetcompleteDelegate();
            else
                return;
        }

        public void ondataavailable()
        {
            // fire the ondataavailable event
            if (m_ondataavailableDelegate != null)
                m_ondataavailableDelegate();
            else
                return;
        }

        /// <summary>
        /// The data events ondatasetcomplete, ondataavailable and ondatasetchanged are all void,
        /// each guarded by its own null check.
        /// </summary>
        public void ondatasetchanged()
        {
            // fire the ondatasetchanged event
            if (m_ondatasetchangedDelegate != null)
                m_ondatasetchangedDelegate();
            else
                return;
        }

        public void onrowenter()
        {
            // fire the onrowenter event
            if (m_onrowenterDelegate != null)
                m_onrowenterDelegate();
            else
                return;
        }

        /// <summary>
        /// Row exit returns bool while row enter is void. With no handler, the result is false.
        /// </summary>
        public bool onrowexit()
        {
            // fire the onrowexit event
            return m_onrowexitDelegate != null && m_onrowexitDelegate();
        }

        /// <summary>
        /// Update error handling follows the bool pattern, giving false when unset.
        /// </summary>
        public bool onerrorupdate()
        {
            // fire the onerrorupdate event
            return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate();
        }

        public void onafterupdate()
        {
            // fire the onafterupdate event
            if (m_onafterupdateDelegate != null)
                m_onafterupdateDelegate();
            else
                return;
        }

        /// <summary>
        /// The before form of the update events returns bool. Its after form, onafterupdate, is
        /// void.
        /// </summary>
        public bool onbeforeupdate()
        {
            // fire the onbeforeupdate event
            return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate();
        }

        /// <summary>
        /// Drag start returns bool, unlike ondragend. It gives false when no handler is set.
        /// </summary>
        public bool ondragstart()
        {
            // fire the ondragstart event
            return m_ondragstartDelegate != null && m_ondragstartDelegate();
        }

        public void onfilterchange()
        {
            // fire the onfilterchange event
            if (m_onfilterchangeDelegate != null)
                m_onfilterchangeDelegate();
            else
                return;
        }

        /// <summary>
        /// Gives false when no handler is assigned, otherwise the handler's result.
        /// </summary>
        public bool onselectstart()
        {
            // fire the onselectstart event
            return m_onselectstartDelegate != null && m_onselectstartDelegate();
        }

        /// <summary>
        /// Mouse button and movement events are void. Only onmousewheel among the mouse methods
        /// returns bool.
        /// </summary>
        public void onmouseup()
        {
            // fire the onmouseup event
            if (m_onmouseupDelegate != null)
                m_onmouseupDelegate();
            else
                return;
        }

        public void onmousedown()
        {
            // fire the onmousedown event
            if (m_onmousedownDelegate != null)
                m_onmousedownDelegate();
            else
                return;
        }

        public void onmousemove()
        {
            // fire the onmousemove event
            if (m_onmousemoveDelegate != null)
                m_onmousemoveDelegate();
            else
                return;
        }

        public void onmouseover()
        {
            // fire the onmouseover event
            if (m_onmouseoverDelegate != null)
                m_onmouseoverDelegate();
            else
                return;
        }

        public void onmouseout()
        {
            // fire the onmouseout event
            if (m_onmouseoutDelegate != null)
                m_onmouseoutDelegate();
            else
                return;
        }

        /// <summary>
        /// Key up and key down are void, while onkeypress returns bool.
        /// </summary>
        public void onkeyup()
        {
            // fire the onkeyup event
            if (m_onkeyupDelegate != null)
                m_onkeyupDelegate();
            else
                return;
        }

        public void onkeydown()
        {
            // fire the onkeydown event
            if (m_onkeydownDelegate != null)
                m_onkeydownDelegate();
            else
                return;
        }

        /// <summary>
        /// Returns false without invoking anything when the field is null.
        /// </summary>
        public bool onkeypress()
        {
            // fire the onkeypress event
            return m_onkeypressDelegate != null && m_onkeypressDelegate();
        }

        public bool ondblclick()
        {
            // fire the ondblclick event
            return m_ondblclickDelegate != null && m_ondblclickDelegate();
        }

        /// <summary>
        /// Click handling returns the handler's bool. With several combined handlers, the last
        /// one's result wins.
        /// </summary>
        public bool onclick()
        {
            // fire the onclick event
            return m_onclickDelegate != null && m_onclickDelegate();
        }

        /// <summary>
        /// The last event method. It gives false when unset, like the other bool methods.
        /// </summary>
        public bool onhelp()
        {
            // fire the onhelp event
            return m_onhelpDelegate != null && m_onhelpDelegate();
        }

        /// <summary>
        /// Declared internal, so only code in the same assembly can create the sink.
        /// </summary>
        internal HTMLElementEvents_SinkHelper()
        {
			// The cookie starts at zero before any handler is assigned.
			m_dwCookie = 0;
            // Each handler field starts null, so until a delegate is stored every event method
            // either returns at once or returns false.
            m_onfocusoutDelegate = null;
            m_onfocusinDelegate = null;
            m_ondeactivateDelegate = null;
            m_onactivateDelegate = null;
            m_onmousewheelDelegate = null;
            m_onmouseleaveDelegate = null;
            m_onmouseenterDelegate = null;
            m_onresizeendDelegate = null;
            m_onresizestartDelegate = null;
            m_onmoveendDelegate = null;
            m_onmovestartDelegate = null;
            m_oncontrolselectDelegate = null;
            m_onmoveDelegate = null;
            m_onbeforeactivateDelegate = null;
            m_onbeforedeactivateDelegate = null;
            m_onpageDelegate = null;
            m_onlayoutcompleteDelegate = null;
            m_onbeforeeditfocusDelegate = null;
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
