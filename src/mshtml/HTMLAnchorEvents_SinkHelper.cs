/*
 * Forwards each HTMLAnchorEvents callback to a matching delegate field, which lets code attach a
 * handler for one event without implementing the whole interface. Each method reads its own field,
 * checks it for null and invokes it only when it is set; no two methods share a field. Void
 * callbacks do nothing when their field is null. Boolean callbacks return false in that case and
 * otherwise return whatever the delegate yields. The constructor puts every field into that unset
 * state, so a new instance has no effect on any callback until a delegate is assigned.
 */
namespace mshtml
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class to manage event sinks of mshtml.HTMLAnchorEvents
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLAnchorEvents_SinkHelper : HTMLAnchorEvents
    {

        /// <summary>
        /// Sets m_dwCookie to 0 and every delegate field to null. In that state each void event
        /// method below does nothing and each Boolean one returns false. The constructor takes no
        /// handlers, so no user code runs from an event until a field is assigned.
        /// </summary>
        internal HTMLAnchorEvents_SinkHelper()
        {
            // m_dwCookie is only reset here. None of the event methods below reads or changes it.
            m_dwCookie = 0;
            // Each delegate field is cleared here whatever value it held before, so every handler
            // from m_onfocusoutDelegate down to m_onhelpDelegate starts out unset.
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

        #region HTMLAnchorEvents Members

        /// <summary>
        /// This is the void callback pattern used throughout. The field is tested before the call
        /// because invoking a null delegate throws NullReferenceException. With no handler set, the
        /// method returns without doing anything.
        /// </summary>
        public void onfocusout()
        {
            if ((m_onfocusoutDelegate != null))
            {
                // An exception thrown by the handler is not caught here, so it propagates to
                // whoever called onfocusout.
                m_onfocusoutDelegate();
            }
        }

        public void onfocusin()
        {
            if ((m_onfocusinDelegate != null))
            {
                m_onfocusinDelegate();
            }
        }

        public void ondeactivate()
        {
            if ((m_ondeactivateDelegate != null))
            {
                m_ondeactivateDelegate();
            }
        }

        public void onactivate()
        {
            if ((m_onactivateDelegate != null))
            {
                m_onactivateDelegate();
            }
        }

        /// <summary>
        /// This is the Boolean callback pattern. The handler's result is passed straight back to
        /// the caller of onmousewheel, so the delegate, not this class, decides the returned value.
        /// </summary>
        public Boolean onmousewheel()
        {
            if ((m_onmousewheelDelegate == null))
            {
                // default(Boolean) is false, so an unset handler makes onmousewheel report false.
                // For example, a new instance returns false here before any delegate is assigned.
                return default(Boolean);
            }
            else
            {
                // If several handlers were combined into this delegate, C# invokes them in order
                // and only the last one's return value comes back here. The earlier results are
                // discarded.
                return m_onmousewheelDelegate();
            }
        }

        public void onmouseleave()
        {
            if ((m_onmouseleaveDelegate != null))
            {
                m_onmouseleaveDelegate();
            }
        }

        public void onmouseenter()
        {
            if ((m_onmouseenterDelegate != null))
            {
                m_onmouseenterDelegate();
            }
        }

        public void onresizeend()
        {
            if ((m_onresizeendDelegate != null))
            {
                m_onresizeendDelegate();
            }
        }

        /// <summary>
        /// Same shape as onmousewheel: with m_onresizestartDelegate null the result is false, and
        /// with a handler that returns true the result is true.
        /// </summary>
        public Boolean onresizestart()
        {
            if ((m_onresizestartDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onresizestartDelegate();
            }
        }

        public void onmoveend()
        {
            if ((m_onmoveendDelegate != null))
            {
                m_onmoveendDelegate();
            }
        }

        public Boolean onmovestart()
        {
            if ((m_onmovestartDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onmovestartDelegate();
            }
        }

        /// <summary>
        /// A handler that returns false gives the caller the same value as leaving
        /// m_oncontrolselectDelegate unset, since both cases yield false.
        /// </summary>
        public Boolean oncontrolselect()
        {
            if ((m_oncontrolselectDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_oncontrolselectDelegate();
            }
        }

        public void onmove()
        {
            if ((m_onmoveDelegate != null))
            {
                m_onmoveDelegate();
            }
        }

        public Boolean onbeforeactivate()
        {
            if ((m_onbeforeactivateDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onbeforeactivateDelegate();
            }
        }

        public Boolean onbeforedeactivate()
        {
            if ((m_onbeforedeactivateDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onbeforedeactivateDelegate();
            }
        }

        /// <summary>
        /// Like every void callback here, onpage returns nothing to its caller, so the handler can
        /// only act through side effects.
        /// </summary>
        public void onpage()
        {
            if ((m_onpageDelegate != null))
            {
                m_onpageDelegate();
            }
        }

        public void onlayoutcomplete()
        {
            if ((m_onlayoutcompleteDelegate != null))
            {
                m_onlayoutcompleteDelegate();
            }
        }

        public void onbeforeeditfocus()
        {
            if ((m_onbeforeeditfocusDelegate != null))
            {
                m_onbeforeeditfocusDelegate();
            }
        }

        public void onreadystatechange()
        {
            if ((m_onreadystatechangeDelegate != null))
            {
                m_onreadystatechangeDelegate();
            }
        }

        public void oncellchange()
        {
            if ((m_oncellchangeDelegate != null))
            {
                m_oncellchangeDelegate();
            }
        }

        public void onrowsinserted()
        {
            if ((m_onrowsinsertedDelegate != null))
            {
                m_onrowsinsertedDelegate();
            }
        }

        public void onrowsdelete()
        {
            if ((m_onrowsdeleteDelegate != null))
            {
                m_onrowsdeleteDelegate();
            }
        }

        /// <summary>
        /// The caller receives exactly the handler's return value, or false when
        /// m_oncontextmenuDelegate is null.
        /// </summary>
        public Boolean oncontextmenu()
        {
            if ((m_oncontextmenuDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_oncontextmenuDelegate();
            }
        }

        /// <summary>
        /// The callbacks from onpaste through onbeforecut all follow the Boolean pattern, each
        /// guarded by its own field. Setting m_oncopyDelegate, for instance, has no effect on what
        /// onpaste returns.
        /// </summary>
        public Boolean onpaste()
        {
            if ((m_onpasteDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onpasteDelegate();
            }
        }

        public Boolean onbeforepaste()
        {
            if ((m_onbeforepasteDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onbeforepasteDelegate();
            }
        }

        public Boolean oncopy()
        {
            if ((m_oncopyDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_oncopyDelegate();
            }
        }

        public Boolean onbeforecopy()
        {
            if ((m_onbeforecopyDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onbeforecopyDelegate();
            }
        }

        public Boolean oncut()
        {
            if ((m_oncutDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_oncutDelegate();
            }
        }

        public Boolean onbeforecut()
        {
            if ((m_onbeforecutDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onbeforecutDelegate();
            }
        }

        /// <summary>
        /// The members named ondrop or starting with ondrag mix both patterns. ondrop, ondragover,
        /// ondragenter, ondrag and ondragstart return a Boolean, while ondragleave and ondragend
        /// are void, so only the first group can hand a value back.
        /// </summary>
        public Boolean ondrop()
        {
            if ((m_ondropDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_ondropDelegate();
            }
        }

        /// <summary>
        /// No result is produced here even when a handler is set, in contrast to ondragover just
        /// below.
        /// </summary>
        public void ondragleave()
        {
            if ((m_ondragleaveDelegate != null))
            {
                m_ondragleaveDelegate();
            }
        }

        public Boolean ondragover()
        {
            if ((m_ondragoverDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_ondragoverDelegate();
            }
        }

        public Boolean ondragenter()
        {
            if ((m_ondragenterDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_ondragenterDelegate();
            }
        }

        public void ondragend()
        {
            if ((m_ondragendDelegate != null))
            {
                m_ondragendDelegate();
            }
        }

        public Boolean ondrag()
        {
            if ((m_ondragDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_ondragDelegate();
            }
        }

        public void onresize()
        {
            if ((m_onresizeDelegate != null))
            {
                m_onresizeDelegate();
            }
        }

        public void onblur()
        {
            if ((m_onblurDelegate != null))
            {
                m_onblurDelegate();
            }
        }

        public void onfocus()
        {
            if ((m_onfocusDelegate != null))
            {
                m_onfocusDelegate();
            }
        }

        public void onscroll()
        {
            if ((m_onscrollDelegate != null))
            {
                m_onscrollDelegate();
            }
        }

        /// <summary>
        /// The delegate is invoked with no arguments, so the handler gets no data from this call
        /// and must obtain anything it needs elsewhere.
        /// </summary>
        public void onpropertychange()
        {
            if ((m_onpropertychangeDelegate != null))
            {
                m_onpropertychangeDelegate();
            }
        }

        public void onlosecapture()
        {
            if ((m_onlosecaptureDelegate != null))
            {
                m_onlosecaptureDelegate();
            }
        }

        public void ondatasetcomplete()
        {
            if ((m_ondatasetcompleteDelegate != null))
            {
                m_ondatasetcompleteDelegate();
            }
        }

        public void ondataavailable()
        {
            if ((m_ondataavailableDelegate != null))
            {
                m_ondataavailableDelegate();
            }
        }

        public void ondatasetchanged()
        {
            if ((m_ondatasetchangedDelegate != null))
            {
                m_ondatasetchangedDelegate();
            }
        }

        public void onrowenter()
        {
            if ((m_onrowenterDelegate != null))
            {
                m_onrowenterDelegate();
            }
        }

        /// <summary>
        /// onrowexit returns the handler's Boolean, unlike its neighbour onrowenter, which is void.
        /// </summary>
        public Boolean onrowexit()
        {
            if ((m_onrowexitDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onrowexitDelegate();
            }
        }

        public Boolean onerrorupdate()
        {
            if ((m_onerrorupdateDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onerrorupdateDelegate();
            }
        }

        public void onafterupdate()
        {
            if ((m_onafterupdateDelegate != null))
            {
                m_onafterupdateDelegate();
            }
        }

        /// <summary>
        /// onbeforeupdate returns false when unset and the handler's result otherwise.
        /// onafterupdate above it has no return value.
        /// </summary>
        public Boolean onbeforeupdate()
        {
            if ((m_onbeforeupdateDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onbeforeupdateDelegate();
            }
        }

        public Boolean ondragstart()
        {
            if ((m_ondragstartDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_ondragstartDelegate();
            }
        }

        public void onfilterchange()
        {
            if ((m_onfilterchangeDelegate != null))
            {
                m_onfilterchangeDelegate();
            }
        }

        /// <summary>
        /// With m_onselectstartDelegate null the caller gets false. With a handler returning true
        /// it gets true.
        /// </summary>
        public Boolean onselectstart()
        {
            if ((m_onselectstartDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onselectstartDelegate();
            }
        }

        /// <summary>
        /// The callbacks from onmouseup through onmouseout are all void, and each invokes only its
        /// own delegate.
        /// </summary>
        public void onmouseup()
        {
            if ((m_onmouseupDelegate != null))
            {
                m_onmouseupDelegate();
            }
        }

        public void onmousedown()
        {
            if ((m_onmousedownDelegate != null))
            {
                m_onmousedownDelegate();
            }
        }

        public void onmousemove()
        {
            if ((m_onmousemoveDelegate != null))
            {
                m_onmousemoveDelegate();
            }
        }

        public void onmouseover()
        {
            if ((m_onmouseoverDelegate != null))
            {
                m_onmouseoverDelegate();
            }
        }

        public void onmouseout()
        {
            if ((m_onmouseoutDelegate != null))
            {
                m_onmouseoutDelegate();
            }
        }

        /// <summary>
        /// onkeyup and onkeydown are void, while onkeypress below returns the handler's Boolean.
        /// </summary>
        public void onkeyup()
        {
            if ((m_onkeyupDelegate != null))
            {
                m_onkeyupDelegate();
            }
        }

        public void onkeydown()
        {
            if ((m_onkeydownDelegate != null))
            {
                m_onkeydownDelegate();
            }
        }

        /// <summary>
        /// Example: if m_onkeypressDelegate is set to a handler that returns true, onkeypress
        /// returns true. After the field is set back to null, it returns false again.
        /// </summary>
        public Boolean onkeypress()
        {
            if ((m_onkeypressDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onkeypressDelegate();
            }
        }

        public Boolean ondblclick()
        {
            if ((m_ondblclickDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_ondblclickDelegate();
            }
        }

        /// <summary>
        /// A null field gives false. Otherwise a single call to m_onclickDelegate, made once per
        /// onclick call, decides the result.
        /// </summary>
        public Boolean onclick()
        {
            if ((m_onclickDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onclickDelegate();
            }
        }

        /// <summary>
        /// Every Boolean method in this class returns false whenever its delegate field is null, so
        /// false is the value a caller sees for any Boolean event without a handler.
        /// </summary>
        public Boolean onhelp()
        {
            if ((m_onhelpDelegate == null))
            {
                return default(Boolean);
            }
            else
            {
                return m_onhelpDelegate();
            }
        }

        #endregion

    }
}
