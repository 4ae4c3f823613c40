/*
 * Passes HTML label events that arrive through the HTMLLabelEvents2 interface on to optional
 * delegate fields held by this class. Each event method takes the IHTMLEventObj it is given and
 * calls its matching delegate with it, but only when that delegate is not null. Methods declared
 * as bool return the delegate's result, or false when no delegate is set. Void methods do nothing
 * at all without a delegate. The constructor starts the helper with m_dwCookie at zero and each
 * delegate null, so events that arrive before a delegate is assigned are ignored.
 * ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
 * reach the object only through HTMLLabelEvents2. Compiler warning CS1591 for public members
 * without XML comments is switched off for the whole file and switched back on after the
 * namespace.
 */
#pragma warning disable 1591

namespace mshtml
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class HTMLLabelEvents2_SinkHelper : mshtml.HTMLLabelEvents2  {
        
        // Methods
        public bool onmousewheel(mshtml.IHTMLEventObj param0) {
            // The && short-circuits, so a null m_onmousewheelDelegate is never invoked and the
            // method returns false instead of throwing. With a delegate set, its bool result
            // passes through unchanged: a delegate that returns true makes this return true, and
            // one that returns false makes it return false.
            return (this.m_onmousewheelDelegate != null)
                        && (m_onmousewheelDelegate(param0));
        }
        
        /// <summary>
        /// Void events have no result to report, so calling the delegate is the whole effect. With
        /// no delegate the method returns at once and param0 is never read.
        /// </summary>
        public void onresizeend(mshtml.IHTMLEventObj param0) {
            if ((this.m_onresizeendDelegate != null)) {
                this.m_onresizeendDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// Uses the same guard as onmousewheel. A missing handler and a handler that returns false
        /// give the caller the same false, so the caller cannot tell the two cases apart.
        /// </summary>
        public bool onresizestart(mshtml.IHTMLEventObj param0) {
            return (this.m_onresizestartDelegate != null)
                        && (m_onresizestartDelegate(param0));
        }
        
        /// <summary>
        /// The null check comes before the call because invoking a null delegate throws
        /// NullReferenceException. That exception would escape into whatever raised the event.
        /// </summary>
        public void onmoveend(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmoveendDelegate != null)) {
                this.m_onmoveendDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// The result depends only on m_onmovestartDelegate. param0 goes to the delegate as it was
        /// received and is never inspected or changed here.
        /// </summary>
        public bool onmovestart(mshtml.IHTMLEventObj param0) {
            return (this.m_onmovestartDelegate != null)
                        && (m_onmovestartDelegate(param0));
        }
        
        /// <summary>
        /// Returns false unless m_oncontrolselectDelegate is set and returns true. Example: with no
        /// delegate the result is false; with a delegate that returns true, the result is true.
        /// </summary>
        public bool oncontrolselect(mshtml.IHTMLEventObj param0) {
            return (this.m_oncontrolselectDelegate != null)
                        && (m_oncontrolselectDelegate(param0));
        }
        
        public void onmove(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmoveDelegate != null)) {
                this.m_onmoveDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// Each event has its own field, so assigning m_onfocusoutDelegate leaves the other focus
        /// events (onfocusin, onblur, onfocus) unhandled until their own delegates are set.
        /// </summary>
        public void onfocusout(mshtml.IHTMLEventObj param0) {
            if ((this.m_onfocusoutDelegate != null)) {
                this.m_onfocusoutDelegate(param0);
                return;
            }
        }
        
        public void onfocusin(mshtml.IHTMLEventObj param0) {
            if ((this.m_onfocusinDelegate != null)) {
                this.m_onfocusinDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// The delegate runs synchronously on the thread that called this method, and the caller
        /// gets its bool only after the delegate returns. A delegate that throws passes its
        /// exception straight to that caller.
        /// </summary>
        public bool onbeforeactivate(mshtml.IHTMLEventObj param0) {
            return (this.m_onbeforeactivateDelegate != null)
                        && (m_onbeforeactivateDelegate(param0));
        }
        
        public bool onbeforedeactivate(mshtml.IHTMLEventObj param0) {
            return (this.m_onbeforedeactivateDelegate != null)
                        && (m_onbeforedeactivateDelegate(param0));
        }
        
        public void ondeactivate(mshtml.IHTMLEventObj param0) {
            if ((this.m_ondeactivateDelegate != null)) {
                this.m_ondeactivateDelegate(param0);
                return;
            }
        }
        
        public void onactivate(mshtml.IHTMLEventObj param0) {
            if ((this.m_onactivateDelegate != null)) {
                this.m_onactivateDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// onmouseleave and onmouseenter use separate delegates, so one can be handled while the
        /// other stays a no-op.
        /// </summary>
        public void onmouseleave(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmouseleaveDelegate != null)) {
                this.m_onmouseleaveDelegate(param0);
                return;
            }
        }
        
        public void onmouseenter(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmouseenterDelegate != null)) {
                this.m_onmouseenterDelegate(param0);
                return;
            }
        }
        
        public void onpage(mshtml.IHTMLEventObj param0) {
            if ((this.m_onpageDelegate != null)) {
                this.m_onpageDelegate(param0);
                return;
            }
        }
        
        public void onlayoutcomplete(mshtml.IHTMLEventObj param0) {
            if ((this.m_onlayoutcompleteDelegate != null)) {
                this.m_onlayoutcompleteDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// Any exception from m_onreadystatechangeDelegate is not caught here and propagates to the
        /// caller of this method.
        /// </summary>
        public void onreadystatechange(mshtml.IHTMLEventObj param0) {
            if ((this.m_onreadystatechangeDelegate != null)) {
                this.m_onreadystatechangeDelegate(param0);
                return;
            }
        }
        
        public void oncellchange(mshtml.IHTMLEventObj param0) {
            if ((this.m_oncellchangeDelegate != null)) {
                this.m_oncellchangeDelegate(param0);
                return;
            }
        }
        
        public void onrowsinserted(mshtml.IHTMLEventObj param0) {
            if ((this.m_onrowsinsertedDelegate != null)) {
                this.m_onrowsinsertedDelegate(param0);
                return;
            }
        }
        
        public void onrowsdelete(mshtml.IHTMLEventObj param0) {
            if ((this.m_onrowsdeleteDelegate != null)) {
                this.m_onrowsdeleteDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// Gives false when no context-menu handler is attached. A handler that returns true is the
        /// only way this method returns true.
        /// </summary>
        public bool oncontextmenu(mshtml.IHTMLEventObj param0) {
            return (this.m_oncontextmenuDelegate != null)
                        && (m_oncontextmenuDelegate(param0));
        }
        
        /// <summary>
        /// The clipboard events each keep their own delegate: paste, beforepaste, copy, beforecopy,
        /// cut and beforecut. A result from one never affects another.
        /// </summary>
        public bool onpaste(mshtml.IHTMLEventObj param0) {
            return (this.m_onpasteDelegate != null)
                        && (m_onpasteDelegate(param0));
        }
        
        public bool onbeforepaste(mshtml.IHTMLEventObj param0) {
            return (this.m_onbeforepasteDelegate != null)
                        && (m_onbeforepasteDelegate(param0));
        }
        
        public bool oncopy(mshtml.IHTMLEventObj param0) {
            return (this.m_oncopyDelegate != null)
                        && (m_oncopyDelegate(param0));
        }
        
        public bool onbeforecopy(mshtml.IHTMLEventObj param0) {
            return (this.m_onbeforecopyDelegate != null)
                        && (m_onbeforecopyDelegate(param0));
        }
        
        public bool oncut(mshtml.IHTMLEventObj param0) {
            return (this.m_oncutDelegate != null)
                        && (m_oncutDelegate(param0));
        }
        
        public bool onbeforecut(mshtml.IHTMLEventObj param0) {
            return (this.m_onbeforecutDelegate != null)
                        && (m_onbeforecutDelegate(param0));
        }
        
        /// <summary>
        /// The ondrop result comes only from m_ondropDelegate. The drag methods around it
        /// (ondragenter, ondragover, ondrag) are not consulted and run independently.
        /// </summary>
        public bool ondrop(mshtml.IHTMLEventObj param0) {
            return (this.m_ondropDelegate != null)
                        && (m_ondropDelegate(param0));
        }
        
        /// <summary>
        /// ondragleave and ondragend are void, so unlike ondragover or ondragenter they hand back
        /// no value, even when a delegate is set.
        /// </summary>
        public void ondragleave(mshtml.IHTMLEventObj param0) {
            if ((this.m_ondragleaveDelegate != null)) {
                this.m_ondragleaveDelegate(param0);
                return;
            }
        }
        
        public bool ondragover(mshtml.IHTMLEventObj param0) {
            return (this.m_ondragoverDelegate != null)
                        && (m_ondragoverDelegate(param0));
        }
        
        public bool ondragenter(mshtml.IHTMLEventObj param0) {
            return (this.m_ondragenterDelegate != null)
                        && (m_ondragenterDelegate(param0));
        }
        
        public void ondragend(mshtml.IHTMLEventObj param0) {
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate(param0);
                return;
            }
        }
        
        public bool ondrag(mshtml.IHTMLEventObj param0) {
            return (this.m_ondragDelegate != null)
                        && (m_ondragDelegate(param0));
        }
        
        public void onresize(mshtml.IHTMLEventObj param0) {
            if ((this.m_onresizeDelegate != null)) {
                this.m_onresizeDelegate(param0);
                return;
            }
        }
        
        public void onblur(mshtml.IHTMLEventObj param0) {
            if ((this.m_onblurDelegate != null)) {
                this.m_onblurDelegate(param0);
                return;
            }
        }
        
        public void onfocus(mshtml.IHTMLEventObj param0) {
            if ((this.m_onfocusDelegate != null)) {
                this.m_onfocusDelegate(param0);
                return;
            }
        }
        
        public void onscroll(mshtml.IHTMLEventObj param0) {
            if ((this.m_onscrollDelegate != null)) {
                this.m_onscrollDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// The same IHTMLEventObj is passed on for every property change. This method neither
        /// filters nor inspects it, so any choice about which property matters belongs to the
        /// delegate.
        /// </summary>
        public void onpropertychange(mshtml.IHTMLEventObj param0) {
            if ((this.m_onpropertychangeDelegate != null)) {
                this.m_onpropertychangeDelegate(param0);
                return;
            }
        }
        
        public void onlosecapture(mshtml.IHTMLEventObj param0) {
            if ((this.m_onlosecaptureDelegate != null)) {
                this.m_onlosecaptureDelegate(param0);
                return;
            }
        }
        
        public void ondatasetcomplete(mshtml.IHTMLEventObj param0) {
            if ((this.m_ondatasetcompleteDelegate != null)) {
                this.m_ondatasetcompleteDelegate(param0);
                return;
            }
        }
        
        public void ondataavailable(mshtml.IHTMLEventObj param0) {
            if ((this.m_ondataavailableDelegate != null)) {
                this.m_ondataavailableDelegate(param0);
                return;
            }
        }
        
        public void ondatasetchanged(mshtml.IHTMLEventObj param0) {
            if ((this.m_ondatasetchangedDelegate != null)) {
                this.m_ondatasetchangedDelegate(param0);
                return;
            }
        }
        
        public void onrowenter(mshtml.IHTMLEventObj param0) {
            if ((this.m_onrowenterDelegate != null)) {
                this.m_onrowenterDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// The row and update events mix two kinds. onrowexit, onerrorupdate and onbeforeupdate
        /// return the delegate's bool, while onrowenter and onafterupdate are void, so only the
        /// bool ones can report a result.
        /// </summary>
        public bool onrowexit(mshtml.IHTMLEventObj param0) {
            return (this.m_onrowexitDelegate != null)
                        && (m_onrowexitDelegate(param0));
        }
        
        public bool onerrorupdate(mshtml.IHTMLEventObj param0) {
            return (this.m_onerrorupdateDelegate != null)
                        && (m_onerrorupdateDelegate(param0));
        }
        
        public void onafterupdate(mshtml.IHTMLEventObj param0) {
            if ((this.m_onafterupdateDelegate != null)) {
                this.m_onafterupdateDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// Returns false when m_onbeforeupdateDelegate is null, otherwise the delegate's own
        /// result, the same rule that onrowexit and onerrorupdate follow.
        /// </summary>
        public bool onbeforeupdate(mshtml.IHTMLEventObj param0) {
            return (this.m_onbeforeupdateDelegate != null)
                        && (m_onbeforeupdateDelegate(param0));
        }
        
        public bool ondragstart(mshtml.IHTMLEventObj param0) {
            return (this.m_ondragstartDelegate != null)
                        && (m_ondragstartDelegate(param0));
        }
        
        public void onfilterchange(mshtml.IHTMLEventObj param0) {
            if ((this.m_onfilterchangeDelegate != null)) {
                this.m_onfilterchangeDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// A handler returning true yields true. A handler returning false, or no handler at all,
        /// yields false.
        /// </summary>
        public bool onselectstart(mshtml.IHTMLEventObj param0) {
            return (this.m_onselectstartDelegate != null)
                        && (m_onselectstartDelegate(param0));
        }
        
        public void onmouseup(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmouseupDelegate != null)) {
                this.m_onmouseupDelegate(param0);
                return;
            }
        }
        
        public void onmousedown(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmousedownDelegate != null)) {
                this.m_onmousedownDelegate(param0);
                return;
            }
        }
        
        public void onmousemove(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmousemoveDelegate != null)) {
                this.m_onmousemoveDelegate(param0);
                return;
            }
        }
        
        public void onmouseover(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmouseoverDelegate != null)) {
                this.m_onmouseoverDelegate(param0);
                return;
            }
        }
        
        public void onmouseout(mshtml.IHTMLEventObj param0) {
            if ((this.m_onmouseoutDelegate != null)) {
                this.m_onmouseoutDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// Key events mix return kinds. onkeyup and onkeydown are void, while onkeypress returns
        /// its delegate's bool.
        /// </summary>
        public void onkeyup(mshtml.IHTMLEventObj param0) {
            if ((this.m_onkeyupDelegate != null)) {
                this.m_onkeyupDelegate(param0);
                return;
            }
        }
        
        public void onkeydown(mshtml.IHTMLEventObj param0) {
            if ((this.m_onkeydownDelegate != null)) {
                this.m_onkeydownDelegate(param0);
                return;
            }
        }
        
        /// <summary>
        /// Returns false whenever m_onkeypressDelegate is null, so without a delegate every key
        /// press reports false.
        /// </summary>
        public bool onkeypress(mshtml.IHTMLEventObj param0) {
            return (this.m_onkeypressDelegate != null)
                        && (m_onkeypressDelegate(param0));
        }
        
        public bool ondblclick(mshtml.IHTMLEventObj param0) {
            return (this.m_ondblclickDelegate != null)
                        && (m_ondblclickDelegate(param0));
        }
        
        /// <summary>
        /// The result is true only when m_onclickDelegate is set and returns true. Example: if the
        /// delegate returns true, the method returns true; if the delegate is removed by setting it
        /// to null, later clicks return false.
        /// </summary>
        public bool onclick(mshtml.IHTMLEventObj param0) {
            return (this.m_onclickDelegate != null)
                        && (m_onclickDelegate(param0));
        }
        
        /// <summary>
        /// This is the last event method and follows the same null-guarded pattern.
        /// m_onhelpDelegate is checked and then invoked with param0, and false is the result
        /// without it.
        /// </summary>
        public bool onhelp(mshtml.IHTMLEventObj param0) {
            return (this.m_onhelpDelegate != null)
                        && (m_onhelpDelegate(param0));
        }
        
        // Constructors
        internal HTMLLabelEvents2_SinkHelper() : 
                base() {
            // C# already starts these fields at their defaults, and these assignments set the same
            // values. Afterwards m_dwCookie is zero and each delegate is null, so the void event
            // methods do nothing and the bool ones return false until a delegate is assigned.
            this.m_dwCookie = 0;
            // Each line here writes a separate field, so the order of the lines has no effect. The
            // list follows the same order as the event methods above, which makes a missing entry
            // easy to spot when an event is added.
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
            // Setting the clipboard delegates to null here means that copy, cut and paste events
            // received straight after construction all return false.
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
            // This is the last of the null assignments. Once the constructor returns, no event
            // method will call any delegate until code assigns one to its field.
            this.m_onhelpDelegate = null;
        }
    }
}

#pragma warning restore 1591
