/*
 * Receives event calls made through the HTMLControlElementEvents interface and forwards each one
 * to a matching parameterless delegate field, so managed code reacts to an event by assigning that
 * field. Every handler tests its delegate for null first, so an event with no subscriber is
 * ignored instead of throwing. Handlers declared as returning bool pass the delegate's result back
 * to their caller and produce false when no delegate is set. The internal constructor clears every
 * delegate and sets m_dwCookie to zero, so a fresh instance is inert until fields are assigned.
 * ClassInterfaceType.None keeps COM from generating a class interface, so callers reach the sink
 * only through the interface it implements.
 */
#pragma warning disable 1591

namespace mshtml
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLControlElementEvents_SinkHelper : HTMLControlElementEvents
    {
        #region HTMLControlElementEvents Members

        /// <summary>
        /// Void handlers like this one have no result to report, so with no delegate assigned the
        /// call does nothing and returns normally.
        /// </summary>
        public void
        onfocusout()
        {
            // Invoking a null delegate throws NullReferenceException, so this test is what keeps
            // an unsubscribed event from throwing into whoever called the interface method.
            if (null != m_onfocusoutDelegate)
                m_onfocusoutDelegate();
        }

        public void
        onfocusin()
        {
            if (null != m_onfocusinDelegate)
                m_onfocusinDelegate();
        }

        public void
        ondeactivate()
        {
            if (null != m_ondeactivateDelegate)
                m_ondeactivateDelegate();
        }

        public void
        onactivate()
        {
            if (null != m_onactivateDelegate)
                m_onactivateDelegate();
        }

        /// <summary>
        /// The &amp;&amp; short-circuits: with no delegate the expression is false and nothing is
        /// invoked; with one, its return value passes straight through, so a delegate returning
        /// true makes onmousewheel return true.
        /// </summary>
        public bool
        onmousewheel()
        {
            return null != m_onmousewheelDelegate && m_onmousewheelDelegate();
        }

        public void
        onmouseleave()
        {
            if (null != m_onmouseleaveDelegate)
                m_onmouseleaveDelegate();
        }

        public void
        onmouseenter()
        {
            if (null != m_onmouseenterDelegate)
                m_onmouseenterDelegate();
        }

        public void
        onresizeend()
        {
            if (null != m_onresizeendDelegate)
                m_onresizeendDelegate();
        }

        /// <summary>
        /// Same shape as the other bool handlers: false when m_onresizestartDelegate is null,
        /// otherwise exactly what the delegate returns.
        /// </summary>
        public bool
        onresizestart()
        {
            return null != m_onresizestartDelegate && m_onresizestartDelegate();
        }

        public void
        onmoveend()
        {
            if (null != m_onmoveendDelegate)
                m_onmoveendDelegate();
        }

        /// <summary>
        /// An unassigned delegate and a delegate that returns false give the caller the same
        /// answer, false; the two cases cannot be told apart from the return value.
        /// </summary>
        public bool
        onmovestart()
        {
            return null != m_onmovestartDelegate && m_onmovestartDelegate();
        }

        /// <summary>
        /// Returns the delegate's bool unchanged; when none is set, false is returned without any
        /// call.
        /// </summary>
        public bool
        oncontrolselect()
        {
            return null != m_oncontrolselectDelegate && m_oncontrolselectDelegate();
        }

        public void
        onmove()
        {
            if (null != m_onmoveDelegate)
                m_onmoveDelegate();
        }

        /// <summary>
        /// Paired with onbeforedeactivate below; each reads only its own field, so assigning one
        /// does not affect what the other returns.
        /// </summary>
        public bool
        onbeforeactivate()
        {
            return null != m_onbeforeactivateDelegate && m_onbeforeactivateDelegate();
        }

        public bool
        onbeforedeactivate()
        {
            return null != m_onbeforedeactivateDelegate && m_onbeforedeactivateDelegate();
        }

        /// <summary>
        /// Void handlers ignore any result, so the delegate type used for these fields must be
        /// callable as a statement here even though bool handlers use a delegate that returns a
        /// value.
        /// </summary>
        public void
        onpage()
        {
            if (null != m_onpageDelegate)
                m_onpageDelegate();
        }

        public void
        onlayoutcomplete()
        {
            if (null != m_onlayoutcompleteDelegate)
                m_onlayoutcompleteDelegate();
        }

        public void
        onbeforeeditfocus()
        {
            if (null != m_onbeforeeditfocusDelegate)
                m_onbeforeeditfocusDelegate();
        }

        public void
        onreadystatechange()
        {
            if (null != m_onreadystatechangeDelegate)
                m_onreadystatechangeDelegate();
        }

        public void
        oncellchange()
        {
            if (null != m_oncellchangeDelegate)
                m_oncellchangeDelegate();
        }

        public void
        onrowsinserted()
        {
            if (null != m_onrowsinsertedDelegate)
                m_onrowsinsertedDelegate();
        }

        public void
        onrowsdelete()
        {
            if (null != m_onrowsdeleteDelegate)
                m_onrowsdeleteDelegate();
        }

        /// <summary>
        /// With m_oncontextmenuDelegate null this returns false; set to a delegate returning true,
        /// it returns true.
        /// </summary>
        public bool
        oncontextmenu()
        {
            return null != m_oncontextmenuDelegate && m_oncontextmenuDelegate();
        }

        /// <summary>
        /// onpaste and onbeforepaste, like the copy and cut pairs after them, are separate entries
        /// with separate delegates; subscribing to one leaves the other returning false.
        /// </summary>
        public bool
        onpaste()
        {
            return null != m_onpasteDelegate && m_onpasteDelegate();
        }

        public bool
        onbeforepaste()
        {
            return null != m_onbeforepasteDelegate && m_onbeforepasteDelegate();
        }

        public bool
        oncopy()
        {
            return null != m_oncopyDelegate && m_oncopyDelegate();
        }

        public bool
        onbeforecopy()
        {
            return null != m_onbeforecopyDelegate && m_onbeforecopyDelegate();
        }

        public bool
        oncut()
        {
            return null != m_oncutDelegate && m_oncutDelegate();
        }

        public bool
        onbeforecut()
        {
            return null != m_onbeforecutDelegate && m_onbeforecutDelegate();
        }

        /// <summary>
        /// ondrop reports the delegate's result, while the neighbouring ondragleave and ondragend
        /// are void and report nothing.
        /// </summary>
        public bool
        ondrop()
        {
            return null != m_ondropDelegate && m_ondropDelegate();
        }

        /// <summary>
        /// Only the null check stands between the interface call and the delegate; no argument or
        /// state is passed along.
        /// </summary>
        public void
        ondragleave()
        {
            if (null != m_ondragleaveDelegate)
                m_ondragleaveDelegate();
        }

        public bool
        ondragover()
        {
            return null != m_ondragoverDelegate && m_ondragoverDelegate();
        }

        public bool
        ondragenter()
        {
            return null != m_ondragenterDelegate && m_ondragenterDelegate();
        }

        public void
        ondragend()
        {
            if (null != m_ondragendDelegate)
                m_ondragendDelegate();
        }

        public bool
        ondrag()
        {
            return null != m_ondragDelegate && m_ondragDelegate();
        }

        /// <summary>
        /// The delegate receives no arguments, so any details about the event must come from
        /// somewhere other than this call.
        /// </summary>
        public void
        onresize()
        {
            if (null != m_onresizeDelegate)
                m_onresizeDelegate();
        }

        public void
        onblur()
        {
            if (null != m_onblurDelegate)
                m_onblurDelegate();
        }

        public void
        onfocus()
        {
            if (null != m_onfocusDelegate)
                m_onfocusDelegate();
        }

        public void
        onscroll()
        {
            if (null != m_onscrollDelegate)
                m_onscrollDelegate();
        }

        public void
        onpropertychange()
        {
            if (null != m_onpropertychangeDelegate)
                m_onpropertychangeDelegate();
        }

        public void
        onlosecapture()
        {
            if (null != m_onlosecaptureDelegate)
                m_onlosecaptureDelegate();
        }

        public void
        ondatasetcomplete()
        {
            if (null != m_ondatasetcompleteDelegate)
                m_ondatasetcompleteDelegate();
        }

        public void
        ondataavailable()
        {
            if (null != m_ondataavailableDelegate)
                m_ondataavailableDelegate();
        }

        public void
        ondatasetchanged()
        {
            if (null != m_ondatasetchangedDelegate)
                m_ondatasetchangedDelegate();
        }

        public void
        onrowenter()
        {
            if (null != m_onrowenterDelegate)
                m_onrowenterDelegate();
        }

        /// <summary>
        /// onrowexit returns a value while onrowenter above does not, so only the exit side lets a
        /// subscriber's answer reach the caller.
        /// </summary>
        public bool
        onrowexit()
        {
            return null != m_onrowexitDelegate && m_onrowexitDelegate();
        }

        public bool
        onerrorupdate()
        {
            return null != m_onerrorupdateDelegate && m_onerrorupdateDelegate();
        }

        public void
        onafterupdate()
        {
            if (null != m_onafterupdateDelegate)
                m_onafterupdateDelegate();
        }

        public bool
        onbeforeupdate()
        {
            return null != m_onbeforeupdateDelegate && m_onbeforeupdateDelegate();
        }

        /// <summary>
        /// As with every bool handler, an unset delegate yields false here, not an exception.
        /// </summary>
        public bool
        ondragstart()
        {
            return null != m_ondragstartDelegate && m_ondragstartDelegate();
        }

        public void
        onfilterchange()
        {
            if (null != m_onfilterchangeDelegate)
                m_onfilterchangeDelegate();
        }

        /// <summary>
        /// The delegate is invoked at most once per call and its result is returned as is.
        /// </summary>
        public bool
        onselectstart()
        {
            return null != m_onselectstartDelegate && m_onselectstartDelegate();
        }

        /// <summary>
        /// Void mouse handlers from here to onkeydown follow the same check-then-invoke pattern
        /// with their own fields.
        /// </summary>
        public void
        onmouseup()
        {
            if (null != m_onmouseupDelegate)
                m_onmouseupDelegate();
        }

        public void
        onmousedown()
        {
            if (null != m_onmousedownDelegate)
                m_onmousedownDelegate();
        }

        public void
        onmousemove()
        {
            if (null != m_onmousemoveDelegate)
                m_onmousemoveDelegate();
        }

        public void
        onmouseover()
        {
            if (null != m_onmouseoverDelegate)
                m_onmouseoverDelegate();
        }

        public void
        onmouseout()
        {
            if (null != m_onmouseoutDelegate)
                m_onmouseoutDelegate();
        }

        public void
        onkeyup()
        {
            if (null != m_onkeyupDelegate)
                m_onkeyupDelegate();
        }

        public void
        onkeydown()
        {
            if (null != m_onkeydownDelegate)
                m_onkeydownDelegate();
        }

        /// <summary>
        /// onkeypress is the only keyboard handler here that returns a value; onkeyup and onkeydown
        /// are void.
        /// </summary>
        public bool
        onkeypress()
        {
            return null != m_onkeypressDelegate && m_onkeypressDelegate();
        }

        public bool
        ondblclick()
        {
            return null != m_ondblclickDelegate && m_ondblclickDelegate();
        }

        /// <summary>
        /// With no delegate the call yields false; with a delegate returning false it also yields
        /// false; only a delegate returning true gives true.
        /// </summary>
        public bool
        onclick()
        {
            return null != m_onclickDelegate && m_onclickDelegate();
        }

        /// <summary>
        /// Last interface member; like the others it reads just its own field, so handlers can be
        /// assigned in any order.
        /// </summary>
        public bool
        onhelp()
        {
            return null != m_onhelpDelegate && m_onhelpDelegate();
        }

        #endregion

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; the new instance has no
        /// subscribers, which makes every void handler a no-op and every bool handler answer false.
        /// </summary>
        internal
        HTMLControlElementEvents_SinkHelper()
        {
            // The cookie starts at zero together with the delegate resets below.
            m_dwCookie = 0;
            // Assigning null to each delegate guarantees the new instance begins with no
            // subscriber for any event, whatever the field held before the constructor body ran.
            m_onfocusoutDelegate = null;
            m_onfocusinDelegate = null;
            m_ondeactivateDelegate = null;
            m_onactivateDelegate = null;
            // With this null, onmousewheel returns false until a delegate is assigned.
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
            // Null here means oncontextmenu reports false to its caller until a handler is
            // attached.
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
            // With m_onclickDelegate null, onclick returns false without invoking anything.
            m_onclickDelegate = null;
            // After this final reset every handler method is inert; assigning a field later is
            // what turns a single event on.
            m_onhelpDelegate = null;
        }
    }
}
#pragma warning restore 1591
