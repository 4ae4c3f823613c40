/*
 * The class in this namespace receives calls through the HTMLButtonElementEvents interface and
 * forwards each one to a delegate field kept per event.
 */
namespace mshtml
{

    #region HTMLButtonElementEvents_SinkHelper class

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class HTMLButtonElementEvents_SinkHelper : HTMLButtonElementEvents
    {
        /// <summary>
        /// Each void event method follows this pattern: it invokes its own delegate field if one is
        /// set, and otherwise returns at once. An event that no handler has been assigned to is
        /// therefore dropped without error.
        /// </summary>
        public void onfocusout()
        {
            // The null test is required because invoking a null delegate throws
            // NullReferenceException, and that exception would reach whoever called this event
            // method.
            if (m_onfocusoutDelegate != null)
            {
                // The handler gets no arguments and nothing is returned to the caller. If several
                // handlers were combined into this delegate, all of them run in the order they
                // were combined.
                m_onfocusoutDelegate();
                return;
            }
        }

        /// <summary>
        /// onfocusin reads only m_onfocusinDelegate. Assigning or clearing it has no effect on
        /// onfocusout or any other event method.
        /// </summary>
        public void onfocusin()
        {
            if (m_onfocusinDelegate != null)
            {
                m_onfocusinDelegate();
                return;
            }
        }

        public void ondeactivate()
        {
            if (m_ondeactivateDelegate != null)
            {
                m_ondeactivateDelegate();
                return;
            }
        }

        /// <summary>
        /// ondeactivate and onactivate use separate fields, so a handler for one never runs for the
        /// other.
        /// </summary>
        public void onactivate()
        {
            if (m_onactivateDelegate != null)
            {
                m_onactivateDelegate();
                return;
            }
        }

        /// <summary>
        /// Each bool event method relies on the short-circuit of &amp;&amp;. When the field is
        /// null, the method returns false without invoking anything; otherwise it returns the
        /// handler's result. With no handler it gives false; with a handler returning true it gives
        /// true.
        /// </summary>
        public bool onmousewheel()
        {
            // If the field holds a combined delegate, every target runs but only the last target's
            // bool is returned, and the earlier results are discarded.
            return m_onmousewheelDelegate != null && m_onmousewheelDelegate();
        }

        public void onmouseleave()
        {
            if (m_onmouseleaveDelegate != null)
            {
                m_onmouseleaveDelegate();
                return;
            }
        }

        public void onmouseenter()
        {
            if (m_onmouseenterDelegate != null)
            {
                m_onmouseenterDelegate();
                return;
            }
        }

        /// <summary>
        /// onresizeend is void while onresizestart is bool, so only the start of a resize passes a
        /// handler's answer back to the caller.
        /// </summary>
        public void onresizeend()
        {
            if (m_onresizeendDelegate != null)
            {
                m_onresizeendDelegate();
                return;
            }
        }

        /// <summary>
        /// A caller gets false both when no handler is set and when the handler returns false, and
        /// cannot tell the two cases apart.
        /// </summary>
        public bool onresizestart()
        {
            return m_onresizestartDelegate != null && m_onresizestartDelegate();
        }

        public void onmoveend()
        {
            if (m_onmoveendDelegate != null)
            {
                m_onmoveendDelegate();
                return;
            }
        }

        /// <summary>
        /// onmovestart, like onresizestart, hands back the handler's result; the matching onmove
        /// and onmoveend calls return nothing.
        /// </summary>
        public bool onmovestart()
        {
            return m_onmovestartDelegate != null && m_onmovestartDelegate();
        }

        /// <summary>
        /// oncontrolselect returns false whenever m_oncontrolselectDelegate is null.
        /// </summary>
        public bool oncontrolselect()
        {
            return m_oncontrolselectDelegate != null && m_oncontrolselectDelegate();
        }

        public void onmove()
        {
            if (m_onmoveDelegate != null)
            {
                m_onmoveDelegate();
                return;
            }
        }

        /// <summary>
        /// onbeforeactivate and onbeforedeactivate each return their own handler's bool, or false
        /// when that field is null.
        /// </summary>
        public bool onbeforeactivate()
        {
            return m_onbeforeactivateDelegate != null && m_onbeforeactivateDelegate();
        }

        public bool onbeforedeactivate()
        {
            return m_onbeforedeactivateDelegate != null && m_onbeforedeactivateDelegate();
        }

        /// <summary>
        /// onpage, onlayoutcomplete, onbeforeeditfocus and onreadystatechange are plain forwarders
        /// of the void pattern.
        /// </summary>
        public void onpage()
        {
            if (m_onpageDelegate != null)
            {
                m_onpageDelegate();
                return;
            }
        }

        public void onlayoutcomplete()
        {
            if (m_onlayoutcompleteDelegate != null)
            {
                m_onlayoutcompleteDelegate();
                return;
            }
        }

        public void onbeforeeditfocus()
        {
            if (m_onbeforeeditfocusDelegate != null)
            {
                m_onbeforeeditfocusDelegate();
                return;
            }
        }

        public void onreadystatechange()
        {
            if (m_onreadystatechangeDelegate != null)
            {
                m_onreadystatechangeDelegate();
                return;
            }
        }

        /// <summary>
        /// The row and cell methods below, oncellchange, onrowsinserted and onrowsdelete, are all
        /// void, so their handlers cannot return anything to the caller.
        /// </summary>
        public void oncellchange()
        {
            if (m_oncellchangeDelegate != null)
            {
                m_oncellchangeDelegate();
                return;
            }
        }

        public void onrowsinserted()
        {
            if (m_onrowsinsertedDelegate != null)
            {
                m_onrowsinsertedDelegate();
                return;
            }
        }

        public void onrowsdelete()
        {
            if (m_onrowsdeleteDelegate != null)
            {
                m_onrowsdeleteDelegate();
                return;
            }
        }

        /// <summary>
        /// For example, if m_oncontextmenuDelegate is set to a handler that returns false,
        /// oncontextmenu returns false, which is the same result as having no handler at all.
        /// </summary>
        public bool oncontextmenu()
        {
            return m_oncontextmenuDelegate != null && m_oncontextmenuDelegate();
        }

        /// <summary>
        /// onpaste, onbeforepaste, oncopy, onbeforecopy, oncut and onbeforecut each have an
        /// independent field; all six use the bool pattern.
        /// </summary>
        public bool onpaste()
        {
            return m_onpasteDelegate != null && m_onpasteDelegate();
        }

        public bool onbeforepaste()
        {
            return m_onbeforepasteDelegate != null && m_onbeforepasteDelegate();
        }

        public bool oncopy()
        {
            return m_oncopyDelegate != null && m_oncopyDelegate();
        }

        public bool onbeforecopy()
        {
            return m_onbeforecopyDelegate != null && m_onbeforecopyDelegate();
        }

        public bool oncut()
        {
            return m_oncutDelegate != null && m_oncutDelegate();
        }

        public bool onbeforecut()
        {
            return m_onbeforecutDelegate != null && m_onbeforecutDelegate();
        }

        /// <summary>
        /// In the drag group, ondrop, ondragover, ondragenter, ondrag and ondragstart return the
        /// handler's bool, while ondragleave and ondragend are void.
        /// </summary>
        public bool ondrop()
        {
            return m_ondropDelegate != null && m_ondropDelegate();
        }

        public void ondragleave()
        {
            if (m_ondragleaveDelegate != null)
            {
                m_ondragleaveDelegate();
                return;
            }
        }

        public bool ondragover()
        {
            return m_ondragoverDelegate != null && m_ondragoverDelegate();
        }

        public bool ondragenter()
        {
            return m_ondragenterDelegate != null && m_ondragenterDelegate();
        }

        public void ondragend()
        {
            if (m_ondragendDelegate != null)
            {
                m_ondragendDelegate();
                return;
            }
        }

        public bool ondrag()
        {
            return m_ondragDelegate != null && m_ondragDelegate();
        }

        /// <summary>
        /// onresize, onblur, onfocus, onscroll, onpropertychange and onlosecapture all follow the
        /// void pattern and only differ in which field they read.
        /// </summary>
        public void onresize()
        {
            if (m_onresizeDelegate != null)
            {
                m_onresizeDelegate();
                return;
            }
        }

        public void onblur()
        {
            if (m_onblurDelegate != null)
            {
                m_onblurDelegate();
                return;
            }
        }

        public void onfocus()
        {
            if (m_onfocusDelegate != null)
            {
                m_onfocusDelegate();
                return;
            }
        }

        public void onscroll()
        {
            if (m_onscrollDelegate != null)
            {
                m_onscrollDelegate();
                return;
            }
        }

        public void onpropertychange()
        {
            if (m_onpropertychangeDelegate != null)
            {
                m_onpropertychangeDelegate();
                return;
            }
        }

        public void onlosecapture()
        {
            if (m_onlosecaptureDelegate != null)
            {
                m_onlosecaptureDelegate();
                return;
            }
        }

        /// <summary>
        /// The data methods ondatasetcomplete, ondataavailable, ondatasetchanged, onrowenter and
        /// onafterupdate are void.
        /// </summary>
        public void ondatasetcomplete()
        {
            if (m_ondatasetcompleteDelegate != null)
            {
                m_ondatasetcompleteDelegate();
                return;
            }
        }

        public void ondataavailable()
        {
            if (m_ondataavailableDelegate != null)
            {
                m_ondataavailableDelegate();
                return;
            }
        }

        public void ondatasetchanged()
        {
            if (m_ondatasetchangedDelegate != null)
            {
                m_ondatasetchangedDelegate();
                return;
            }
        }

        public void onrowenter()
        {
            if (m_onrowenterDelegate != null)
            {
                m_onrowenterDelegate();
                return;
            }
        }

        /// <summary>
        /// onrowexit, onerrorupdate and onbeforeupdate are the bool members of the data group and
        /// return false when unassigned.
        /// </summary>
        public bool onrowexit()
        {
            return m_onrowexitDelegate != null && m_onrowexitDelegate();
        }

        public bool onerrorupdate()
        {
            return m_onerrorupdateDelegate != null && m_onerrorupdateDelegate();
        }

        public void onafterupdate()
        {
            if (m_onafterupdateDelegate != null)
            {
                m_onafterupdateDelegate();
                return;
            }
        }

        public bool onbeforeupdate()
        {
            return m_onbeforeupdateDelegate != null && m_onbeforeupdateDelegate();
        }

        public bool ondragstart()
        {
            return m_ondragstartDelegate != null && m_ondragstartDelegate();
        }

        /// <summary>
        /// onfilterchange is void; onselectstart, which follows, is bool.
        /// </summary>
        public void onfilterchange()
        {
            if (m_onfilterchangeDelegate != null)
            {
                m_onfilterchangeDelegate();
                return;
            }
        }

        public bool onselectstart()
        {
            return m_onselectstartDelegate != null && m_onselectstartDelegate();
        }

        /// <summary>
        /// The mouse methods onmouseup, onmousedown, onmousemove, onmouseover and onmouseout are
        /// all void, as are onmouseenter and onmouseleave; only onmousewheel returns a value.
        /// </summary>
        public void onmouseup()
        {
            if (m_onmouseupDelegate != null)
            {
                m_onmouseupDelegate();
                return;
            }
        }

        public void onmousedown()
        {
            if (m_onmousedownDelegate != null)
            {
                m_onmousedownDelegate();
                return;
            }
        }

        public void onmousemove()
        {
            if (m_onmousemoveDelegate != null)
            {
                m_onmousemoveDelegate();
                return;
            }
        }

        public void onmouseover()
        {
            if (m_onmouseoverDelegate != null)
            {
                m_onmouseoverDelegate();
                return;
            }
        }

        public void onmouseout()
        {
            if (m_onmouseoutDelegate != null)
            {
                m_onmouseoutDelegate();
                return;
            }
        }

        /// <summary>
        /// onkeyup and onkeydown are void, while onkeypress returns its handler's bool.
        /// </summary>
        public void onkeyup()
        {
            if (m_onkeyupDelegate != null)
            {
                m_onkeyupDelegate();
                return;
            }
        }

        public void onkeydown()
        {
            if (m_onkeydownDelegate != null)
            {
                m_onkeydownDelegate();
                return;
            }
        }

        public bool onkeypress()
        {
            return m_onkeypressDelegate != null && m_onkeypressDelegate();
        }

        /// <summary>
        /// ondblclick and onclick read separate fields, so a double click handler is not reached
        /// through onclick.
        /// </summary>
        public bool ondblclick()
        {
            return m_ondblclickDelegate != null && m_ondblclickDelegate();
        }

        /// <summary>
        /// For example, with m_onclickDelegate null onclick returns false; after it is set to a
        /// handler returning true, the next call returns true, since the field is read on every
        /// call and not cached.
        /// </summary>
        public bool onclick()
        {
            return m_onclickDelegate != null && m_onclickDelegate();
        }

        /// <summary>
        /// onhelp is the last bool forwarder and follows the same rule: false when unassigned.
        /// </summary>
        public bool onhelp()
        {
            return m_onhelpDelegate != null && m_onhelpDelegate();
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. The
        /// ClassInterfaceType.None attribute on the class means COM clients reach it only through
        /// the interfaces it implements.
        /// </summary>
        internal HTMLButtonElementEvents_SinkHelper ()
        {
            // None of the event methods read m_dwCookie; the constructor only starts it at zero.
            m_dwCookie = 0;
            // C# fields already default to null, so these assignments state the starting condition
            // explicitly: after construction every void method does nothing and every bool method
            // returns false until a handler is assigned.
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
            // m_onhelpDelegate is the last field cleared. Any field assigned after construction
            // takes effect on that event's very next call.
            m_onhelpDelegate = null;
        }
    }
    #endregion

}
