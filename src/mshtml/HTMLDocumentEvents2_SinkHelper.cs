/*
 * Forwards each document event call to a matching delegate field, so a caller that assigns a
 * delegate receives that event and every other event does nothing. Each event method reads only
 * its own m_on...Delegate field and acts alone, so the class has no call order beyond
 * construction. Methods typed bool pass back whatever their delegate returns, and return false
 * when no delegate is set. Methods typed void invoke their delegate if present and otherwise drop
 * the call. The constructor clears m_dwCookie and every delegate field, so a fresh instance
 * handles nothing until a delegate is assigned.
 */
namespace mshtml {
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class HTMLDocumentEvents2_SinkHelper {
        /// <summary>
        /// Shows the bool pattern: with no delegate the result is false, and with a delegate that
        /// returns true the result is true, so the delegate alone decides the value handed back to
        /// the event source.
        /// </summary>
        public bool onbeforedeactivate(IHTMLEventObj param0) {
            return (m_onbeforedeactivateDelegate != null) ? m_onbeforedeactivateDelegate(param0) : false;
        }

        /// <summary>
        /// Same bool pattern as onbeforedeactivate: false unless an assigned delegate returns true.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj param0) {
            return (m_onbeforeactivateDelegate != null) ? m_onbeforeactivateDelegate(param0) : false;
        }

        /// <summary>
        /// Shows the void pattern: the null check means an event with no subscriber is ignored
        /// rather than raising a NullReferenceException, and nothing is reported back.
        /// </summary>
        public void ondeactivate(IHTMLEventObj param0) {
            if (m_ondeactivateDelegate != null) {
                m_ondeactivateDelegate(param0);
            }
        }

        public void onactivate(IHTMLEventObj param0) {
            if (m_onactivateDelegate != null) {
                m_onactivateDelegate(param0);
            }
        }

        /// <summary>
        /// The focus pair, like the activate pair above, is void, so these handlers cannot send a
        /// value back through this class.
        /// </summary>
        public void onfocusout(IHTMLEventObj param0) {
            if (m_onfocusoutDelegate != null) {
                m_onfocusoutDelegate(param0);
            }
        }

        public void onfocusin(IHTMLEventObj param0) {
            if (m_onfocusinDelegate != null) {
                m_onfocusinDelegate(param0);
            }
        }

        /// <summary>
        /// onmousewheel and oncontrolselect use the bool pattern, so an unassigned handler always
        /// yields false here.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj param0) {
            return (m_onmousewheelDelegate != null) ? m_onmousewheelDelegate(param0) : false;
        }

        public bool oncontrolselect(IHTMLEventObj param0) {
            return (m_oncontrolselectDelegate != null) ? m_oncontrolselectDelegate(param0) : false;
        }

        /// <summary>
        /// From here through onrowsdelete every method follows the void pattern, which lets data
        /// and selection notifications pass through without any result.
        /// </summary>
        public void onselectionchange(IHTMLEventObj param0) {
            if (m_onselectionchangeDelegate != null) {
                m_onselectionchangeDelegate(param0);
            }
        }

        public void onbeforeeditfocus(IHTMLEventObj param0) {
            if (m_onbeforeeditfocusDelegate != null) {
                m_onbeforeeditfocusDelegate(param0);
            }
        }

        public void ondatasetcomplete(IHTMLEventObj param0) {
            if (m_ondatasetcompleteDelegate != null) {
                m_ondatasetcompleteDelegate(param0);
            }
        }

        public void ondataavailable(IHTMLEventObj param0) {
            if (m_ondataavailableDelegate != null) {
                m_ondataavailableDelegate(param0);
            }
        }

        public void ondatasetchanged(IHTMLEventObj param0) {
            if (m_ondatasetchangedDelegate != null) {
                m_ondatasetchangedDelegate(param0);
            }
        }

        public void onpropertychange(IHTMLEventObj param0) {
            if (m_onpropertychangeDelegate != null) {
                m_onpropertychangeDelegate(param0);
            }
        }

        public void oncellchange(IHTMLEventObj param0) {
            if (m_oncellchangeDelegate != null) {
                m_oncellchangeDelegate(param0);
            }
        }

        public void onrowsinserted(IHTMLEventObj param0) {
            if (m_onrowsinsertedDelegate != null) {
                m_onrowsinsertedDelegate(param0);
            }
        }

        public void onrowsdelete(IHTMLEventObj param0) {
            if (m_onrowsdeleteDelegate != null) {
                m_onrowsdeleteDelegate(param0);
            }
        }

        /// <summary>
        /// onstop begins a run of bool methods up to ondragstart; each yields false when its
        /// delegate field is null.
        /// </summary>
        public bool onstop(IHTMLEventObj param0) {
            return (m_onstopDelegate != null) ? m_onstopDelegate(param0) : false;
        }

        public bool oncontextmenu(IHTMLEventObj param0) {
            return (m_oncontextmenuDelegate != null) ? m_oncontextmenuDelegate(param0) : false;
        }

        public bool onerrorupdate(IHTMLEventObj param0) {
            return (m_onerrorupdateDelegate != null) ? m_onerrorupdateDelegate(param0) : false;
        }

        public bool onselectstart(IHTMLEventObj param0) {
            return (m_onselectstartDelegate != null) ? m_onselectstartDelegate(param0) : false;
        }

        public bool ondragstart(IHTMLEventObj param0) {
            return (m_ondragstartDelegate != null) ? m_ondragstartDelegate(param0) : false;
        }

        /// <summary>
        /// onrowenter is void while its partner onrowexit below returns bool, so only the exit side
        /// can report a value to the event source.
        /// </summary>
        public void onrowenter(IHTMLEventObj param0) {
            if (m_onrowenterDelegate != null) {
                m_onrowenterDelegate(param0);
            }
        }

        /// <summary>
        /// Returns the delegate's result, or false when no delegate is assigned.
        /// </summary>
        public bool onrowexit(IHTMLEventObj param0) {
            return (m_onrowexitDelegate != null) ? m_onrowexitDelegate(param0) : false;
        }

        /// <summary>
        /// onafterupdate is void while onbeforeupdate below returns bool; only the before side
        /// carries a result.
        /// </summary>
        public void onafterupdate(IHTMLEventObj param0) {
            if (m_onafterupdateDelegate != null) {
                m_onafterupdateDelegate(param0);
            }
        }

        public bool onbeforeupdate(IHTMLEventObj param0) {
            return (m_onbeforeupdateDelegate != null) ? m_onbeforeupdateDelegate(param0) : false;
        }

        /// <summary>
        /// The ready-state and mouse movement and button handlers that follow are all void and
        /// simply forward when a delegate is set.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj param0) {
            if (m_onreadystatechangeDelegate != null) {
                m_onreadystatechangeDelegate(param0);
            }
        }

        public void onmouseover(IHTMLEventObj param0) {
            if (m_onmouseoverDelegate != null) {
                m_onmouseoverDelegate(param0);
            }
        }

        public void onmouseout(IHTMLEventObj param0) {
            if (m_onmouseoutDelegate != null) {
                m_onmouseoutDelegate(param0);
            }
        }

        public void onmouseup(IHTMLEventObj param0) {
            if (m_onmouseupDelegate != null) {
                m_onmouseupDelegate(param0);
            }
        }

        public void onmousemove(IHTMLEventObj param0) {
            if (m_onmousemoveDelegate != null) {
                m_onmousemoveDelegate(param0);
            }
        }

        public void onmousedown(IHTMLEventObj param0) {
            if (m_onmousedownDelegate != null) {
                m_onmousedownDelegate(param0);
            }
        }

        /// <summary>
        /// onkeypress returns bool while onkeyup and onkeydown below are void, so among the key
        /// events only a key press can hand a value back.
        /// </summary>
        public bool onkeypress(IHTMLEventObj param0) {
            return (m_onkeypressDelegate != null) ? m_onkeypressDelegate(param0) : false;
        }

        public void onkeyup(IHTMLEventObj param0) {
            if (m_onkeyupDelegate != null) {
                m_onkeyupDelegate(param0);
            }
        }

        public void onkeydown(IHTMLEventObj param0) {
            if (m_onkeydownDelegate != null) {
                m_onkeydownDelegate(param0);
            }
        }

        /// <summary>
        /// The double-click, click and help handlers use the bool pattern and end the list of event
        /// methods.
        /// </summary>
        public bool ondblclick(IHTMLEventObj param0) {
            return (m_ondblclickDelegate != null) ? m_ondblclickDelegate(param0) : false;
        }

        public bool onclick(IHTMLEventObj param0) {
            return (m_onclickDelegate != null) ? m_onclickDelegate(param0) : false;
        }

        public bool onhelp(IHTMLEventObj param0) {
            return (m_onhelpDelegate != null) ? m_onhelpDelegate(param0) : false;
        }

        /// <summary>
        /// Sets m_dwCookie to 0 and nulls each delegate field, so every event method starts in its
        /// empty case: bool methods return false and void methods do nothing until a delegate is
        /// stored in the matching field.
        /// </summary>
        internal HTMLDocumentEvents2_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_onbeforedeactivateDelegate = null;
            this.m_onbeforeactivateDelegate = null;
            this.m_ondeactivateDelegate = null;
            this.m_onactivateDelegate = null;
            this.m_onfocusoutDelegate = null;
            this.m_onfocusinDelegate = null;
            this.m_onmousewheelDelegate = null;
            this.m_oncontrolselectDelegate = null;
            this.m_onselectionchangeDelegate = null;
            this.m_onbeforeeditfocusDelegate = null;
            this.m_ondatasetcompleteDelegate = null;
            this.m_ondataavailableDelegate = null;
            this.m_ondatasetchangedDelegate = null;
            this.m_onpropertychangeDelegate = null;
            this.m_oncellchangeDelegate = null;
            this.m_onrowsinsertedDelegate = null;
            this.m_onrowsdeleteDelegate = null;
            this.m_onstopDelegate = null;
            this.m_oncontextmenuDelegate = null;
            this.m_onerrorupdateDelegate = null;
            this.m_onselectstartDelegate = null;
            this.m_ondragstartDelegate = null;
            this.m_onrowenterDelegate = null;
            this.m_onrowexitDelegate = null;
            this.m_onafterupdateDelegate = null;
            this.m_onbeforeupdateDelegate = null;
            this.m_onreadystatechangeDelegate = null;
            this.m_onmouseoverDelegate = null;
            this.m_onmouseoutDelegate = null;
            this.m_onmouseupDelegate = null;
            this.m_onmousemoveDelegate = null;
            this.m_onmousedownDelegate = null;
            this.m_onkeypressDelegate = null;
            this.m_onkeyupDelegate = null;
            this.m_onkeydownDelegate = null;
            this.m_ondblclickDelegate = null;
            this.m_onclickDelegate = null;
            this.m_onhelpDelegate = null;
        }
    }
}
