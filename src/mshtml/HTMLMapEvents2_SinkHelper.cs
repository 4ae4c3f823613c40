/*
 * Routes events, each carried as an IHTMLEventObj, to optional per-event delegate fields held by
 * one object. Each public method checks its own delegate field and, when it is set, calls it with
 * the same event object; when it is unset, the call does nothing. Methods typed bool pass the
 * delegate's result back to their caller and return false when no delegate is set. The
 * ClassInterface(None) attribute stops COM interop from generating a class interface, so COM
 * clients reach an instance only through interfaces it implements. The internal constructor sets
 * every delegate field to null and m_dwCookie to zero, so a new instance forwards nothing until
 * its fields are assigned.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;
    
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLMapEvents2_SinkHelper
    {
        /// <summary>
        /// Returns the delegate's own result when one is set, else false: with
        /// m_onmousewheelDelegate null a call returns false, and with a delegate that returns true
        /// it returns true. If the field holds a combined multicast delegate, every target runs in
        /// order but only the last target's result comes back.
        /// </summary>
        public bool onmousewheel(IHTMLEventObj param0) {
            // The null check keeps an event with no subscriber from throwing a
            // NullReferenceException when the field is invoked.
            if (this.m_onmousewheelDelegate != null) {
                // param0 goes to the delegate unchanged; this method does not check it, so a null
                // event object reaches the handler as null.
                return this.m_onmousewheelDelegate(param0);
            }
            // False is the fixed answer when nothing is subscribed, and each bool method in this
            // class uses the same fallback.
            return false;
        }
        
        /// <summary>
        /// Void events have no result to pass on, so with no delegate set the call simply returns;
        /// any exception the delegate throws goes straight to the caller.
        /// </summary>
        public void onresizeend(IHTMLEventObj param0) {
            if (this.m_onresizeendDelegate != null) {
                this.m_onresizeendDelegate(param0);
            }
        }
        
        /// <summary>
        /// onresizestart and onmovestart return bool while onresizeend and onmoveend return void,
        /// so only the start methods pass a handler's result back.
        /// </summary>
        public bool onresizestart(IHTMLEventObj param0) {
            if (this.m_onresizestartDelegate != null) {
                return this.m_onresizestartDelegate(param0);
            }
            return false;
        }
        
        public void onmoveend(IHTMLEventObj param0) {
            if (this.m_onmoveendDelegate != null) {
                this.m_onmoveendDelegate(param0);
            }
        }
        
        /// <summary>
        /// Each of the move methods reads its own field, so setting m_onmoveDelegate alone leaves
        /// onmovestart returning false and onmoveend doing nothing.
        /// </summary>
        public bool onmovestart(IHTMLEventObj param0) {
            if (this.m_onmovestartDelegate != null) {
                return this.m_onmovestartDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// oncontrolselect follows the bool pattern: the delegate's answer when set, false
        /// otherwise.
        /// </summary>
        public bool oncontrolselect(IHTMLEventObj param0) {
            if (this.m_oncontrolselectDelegate != null) {
                return this.m_oncontrolselectDelegate(param0);
            }
            return false;
        }
        
        public void onmove(IHTMLEventObj param0) {
            if (this.m_onmoveDelegate != null) {
                this.m_onmoveDelegate(param0);
            }
        }
        
        /// <summary>
        /// onfocusout and onfocusin use separate fields, and so do onblur and onfocus further down;
        /// a handler set on one pair is not called for the other.
        /// </summary>
        public void onfocusout(IHTMLEventObj param0) {
            if (this.m_onfocusoutDelegate != null) {
                this.m_onfocusoutDelegate(param0);
            }
        }
        
        public void onfocusin(IHTMLEventObj param0) {
            if (this.m_onfocusinDelegate != null) {
                this.m_onfocusinDelegate(param0);
            }
        }
        
        /// <summary>
        /// onbeforeactivate and onbeforedeactivate return bool, while onactivate and ondeactivate
        /// below return void and discard nothing because their delegates give no result.
        /// </summary>
        public bool onbeforeactivate(IHTMLEventObj param0) {
            if (this.m_onbeforeactivateDelegate != null) {
                return this.m_onbeforeactivateDelegate(param0);
            }
            return false;
        }
        
        public bool onbeforedeactivate(IHTMLEventObj param0) {
            if (this.m_onbeforedeactivateDelegate != null) {
                return this.m_onbeforedeactivateDelegate(param0);
            }
            return false;
        }
        
        public void ondeactivate(IHTMLEventObj param0) {
            if (this.m_ondeactivateDelegate != null) {
                this.m_ondeactivateDelegate(param0);
            }
        }
        
        public void onactivate(IHTMLEventObj param0) {
            if (this.m_onactivateDelegate != null) {
                this.m_onactivateDelegate(param0);
            }
        }
        
        /// <summary>
        /// onmouseleave and onmouseenter forward through their own fields and are separate from
        /// onmouseout and onmouseover near the end of the class.
        /// </summary>
        public void onmouseleave(IHTMLEventObj param0) {
            if (this.m_onmouseleaveDelegate != null) {
                this.m_onmouseleaveDelegate(param0);
            }
        }
        
        public void onmouseenter(IHTMLEventObj param0) {
            if (this.m_onmouseenterDelegate != null) {
                this.m_onmouseenterDelegate(param0);
            }
        }
        
        public void onpage(IHTMLEventObj param0) {
            if (this.m_onpageDelegate != null) {
                this.m_onpageDelegate(param0);
            }
        }
        
        public void onlayoutcomplete(IHTMLEventObj param0) {
            if (this.m_onlayoutcompleteDelegate != null) {
                this.m_onlayoutcompleteDelegate(param0);
            }
        }
        
        public void onreadystatechange(IHTMLEventObj param0) {
            if (this.m_onreadystatechangeDelegate != null) {
                this.m_onreadystatechangeDelegate(param0);
            }
        }
        
        /// <summary>
        /// The row and cell methods are all void, so a handler on any of them cannot send a value
        /// back through this class.
        /// </summary>
        public void oncellchange(IHTMLEventObj param0) {
            if (this.m_oncellchangeDelegate != null) {
                this.m_oncellchangeDelegate(param0);
            }
        }
        
        public void onrowsinserted(IHTMLEventObj param0) {
            if (this.m_onrowsinsertedDelegate != null) {
                this.m_onrowsinsertedDelegate(param0);
            }
        }
        
        public void onrowsdelete(IHTMLEventObj param0) {
            if (this.m_onrowsdeleteDelegate != null) {
                this.m_onrowsdeleteDelegate(param0);
            }
        }
        
        /// <summary>
        /// oncontextmenu returns its delegate's result, or false when m_oncontextmenuDelegate is
        /// null.
        /// </summary>
        public bool oncontextmenu(IHTMLEventObj param0) {
            if (this.m_oncontextmenuDelegate != null) {
                return this.m_oncontextmenuDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// Each clipboard action and its before-method has its own field and nothing links them:
        /// with only m_onbeforepasteDelegate set, onbeforepaste returns that handler's result while
        /// onpaste returns false.
        /// </summary>
        public bool onpaste(IHTMLEventObj param0) {
            if (this.m_onpasteDelegate != null) {
                return this.m_onpasteDelegate(param0);
            }
            return false;
        }
        
        public bool onbeforepaste(IHTMLEventObj param0) {
            if (this.m_onbeforepasteDelegate != null) {
                return this.m_onbeforepasteDelegate(param0);
            }
            return false;
        }
        
        public bool oncopy(IHTMLEventObj param0) {
            if (this.m_oncopyDelegate != null) {
                return this.m_oncopyDelegate(param0);
            }
            return false;
        }
        
        public bool onbeforecopy(IHTMLEventObj param0) {
            if (this.m_onbeforecopyDelegate != null) {
                return this.m_onbeforecopyDelegate(param0);
            }
            return false;
        }
        
        public bool oncut(IHTMLEventObj param0) {
            if (this.m_oncutDelegate != null) {
                return this.m_oncutDelegate(param0);
            }
            return false;
        }
        
        public bool onbeforecut(IHTMLEventObj param0) {
            if (this.m_onbeforecutDelegate != null) {
                return this.m_onbeforecutDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// In the drag group, ondrop, ondragover, ondragenter, ondrag and ondragstart return bool,
        /// while ondragleave and ondragend return void.
        /// </summary>
        public bool ondrop(IHTMLEventObj param0) {
            if (this.m_ondropDelegate != null) {
                return this.m_ondropDelegate(param0);
            }
            return false;
        }
        
        public void ondragleave(IHTMLEventObj param0) {
            if (this.m_ondragleaveDelegate != null) {
                this.m_ondragleaveDelegate(param0);
            }
        }
        
        public bool ondragover(IHTMLEventObj param0) {
            if (this.m_ondragoverDelegate != null) {
                return this.m_ondragoverDelegate(param0);
            }
            return false;
        }
        
        public bool ondragenter(IHTMLEventObj param0) {
            if (this.m_ondragenterDelegate != null) {
                return this.m_ondragenterDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// ondragend has no result to return, so with m_ondragendDelegate null it returns at once.
        /// </summary>
        public void ondragend(IHTMLEventObj param0) {
            if (this.m_ondragendDelegate != null) {
                this.m_ondragendDelegate(param0);
            }
        }
        
        public bool ondrag(IHTMLEventObj param0) {
            if (this.m_ondragDelegate != null) {
                return this.m_ondragDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// The methods from onresize through ondatasetchanged are all void and only call their
        /// delegate when it is set.
        /// </summary>
        public void onresize(IHTMLEventObj param0) {
            if (this.m_onresizeDelegate != null) {
                this.m_onresizeDelegate(param0);
            }
        }
        
        public void onblur(IHTMLEventObj param0) {
            if (this.m_onblurDelegate != null) {
                this.m_onblurDelegate(param0);
            }
        }
        
        public void onfocus(IHTMLEventObj param0) {
            if (this.m_onfocusDelegate != null) {
                this.m_onfocusDelegate(param0);
            }
        }
        
        public void onscroll(IHTMLEventObj param0) {
            if (this.m_onscrollDelegate != null) {
                this.m_onscrollDelegate(param0);
            }
        }
        
        public void onpropertychange(IHTMLEventObj param0) {
            if (this.m_onpropertychangeDelegate != null) {
                this.m_onpropertychangeDelegate(param0);
            }
        }
        
        public void onlosecapture(IHTMLEventObj param0) {
            if (this.m_onlosecaptureDelegate != null) {
                this.m_onlosecaptureDelegate(param0);
            }
        }
        
        public void ondatasetcomplete(IHTMLEventObj param0) {
            if (this.m_ondatasetcompleteDelegate != null) {
                this.m_ondatasetcompleteDelegate(param0);
            }
        }
        
        public void ondataavailable(IHTMLEventObj param0) {
            if (this.m_ondataavailableDelegate != null) {
                this.m_ondataavailableDelegate(param0);
            }
        }
        
        public void ondatasetchanged(IHTMLEventObj param0) {
            if (this.m_ondatasetchangedDelegate != null) {
                this.m_ondatasetchangedDelegate(param0);
            }
        }
        
        /// <summary>
        /// onrowenter is void while onrowexit just below returns bool, so only the exit handler's
        /// result reaches the caller.
        /// </summary>
        public void onrowenter(IHTMLEventObj param0) {
            if (this.m_onrowenterDelegate != null) {
                this.m_onrowenterDelegate(param0);
            }
        }
        
        public bool onrowexit(IHTMLEventObj param0) {
            if (this.m_onrowexitDelegate != null) {
                return this.m_onrowexitDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// onerrorupdate and onbeforeupdate return bool with the false fallback, while
        /// onafterupdate between them is void.
        /// </summary>
        public bool onerrorupdate(IHTMLEventObj param0) {
            if (this.m_onerrorupdateDelegate != null) {
                return this.m_onerrorupdateDelegate(param0);
            }
            return false;
        }
        
        public void onafterupdate(IHTMLEventObj param0) {
            if (this.m_onafterupdateDelegate != null) {
                this.m_onafterupdateDelegate(param0);
            }
        }
        
        public bool onbeforeupdate(IHTMLEventObj param0) {
            if (this.m_onbeforeupdateDelegate != null) {
                return this.m_onbeforeupdateDelegate(param0);
            }
            return false;
        }
        
        public bool ondragstart(IHTMLEventObj param0) {
            if (this.m_ondragstartDelegate != null) {
                return this.m_ondragstartDelegate(param0);
            }
            return false;
        }
        
        public void onfilterchange(IHTMLEventObj param0) {
            if (this.m_onfilterchangeDelegate != null) {
                this.m_onfilterchangeDelegate(param0);
            }
        }
        
        /// <summary>
        /// onselectstart returns its delegate's result, or false when m_onselectstartDelegate is
        /// null.
        /// </summary>
        public bool onselectstart(IHTMLEventObj param0) {
            if (this.m_onselectstartDelegate != null) {
                return this.m_onselectstartDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// The mouse button, move, over and out methods and the key up and down methods are void
        /// and pass the event object to their handler unchanged.
        /// </summary>
        public void onmouseup(IHTMLEventObj param0) {
            if (this.m_onmouseupDelegate != null) {
                this.m_onmouseupDelegate(param0);
            }
        }
        
        public void onmousedown(IHTMLEventObj param0) {
            if (this.m_onmousedownDelegate != null) {
                this.m_onmousedownDelegate(param0);
            }
        }
        
        public void onmousemove(IHTMLEventObj param0) {
            if (this.m_onmousemoveDelegate != null) {
                this.m_onmousemoveDelegate(param0);
            }
        }
        
        public void onmouseover(IHTMLEventObj param0) {
            if (this.m_onmouseoverDelegate != null) {
                this.m_onmouseoverDelegate(param0);
            }
        }
        
        public void onmouseout(IHTMLEventObj param0) {
            if (this.m_onmouseoutDelegate != null) {
                this.m_onmouseoutDelegate(param0);
            }
        }
        
        public void onkeyup(IHTMLEventObj param0) {
            if (this.m_onkeyupDelegate != null) {
                this.m_onkeyupDelegate(param0);
            }
        }
        
        public void onkeydown(IHTMLEventObj param0) {
            if (this.m_onkeydownDelegate != null) {
                this.m_onkeydownDelegate(param0);
            }
        }
        
        /// <summary>
        /// Among the key methods only onkeypress returns bool; onkeyup and onkeydown above are
        /// void.
        /// </summary>
        public bool onkeypress(IHTMLEventObj param0) {
            if (this.m_onkeypressDelegate != null) {
                return this.m_onkeypressDelegate(param0);
            }
            return false;
        }
        
        public bool ondblclick(IHTMLEventObj param0) {
            if (this.m_ondblclickDelegate != null) {
                return this.m_ondblclickDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// Traced: with m_onclickDelegate null, onclick(e) skips the call and returns false; once a
        /// delegate returning true is assigned, onclick(e) calls it with e and returns true.
        /// </summary>
        public bool onclick(IHTMLEventObj param0) {
            if (this.m_onclickDelegate != null) {
                return this.m_onclickDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// onhelp uses the same bool pattern, returning false when m_onhelpDelegate is null.
        /// </summary>
        public bool onhelp(IHTMLEventObj param0) {
            if (this.m_onhelpDelegate != null) {
                return this.m_onhelpDelegate(param0);
            }
            return false;
        }
        
        /// <summary>
        /// Being internal, this constructor can only be called from code in the same assembly. It
        /// clears m_dwCookie and each delegate field used by the methods above.
        /// </summary>
        internal HTMLMapEvents2_SinkHelper() {
            // m_dwCookie starts at zero; none of the methods in this class reads it.
            this.m_dwCookie = 0;
            // Each null here makes the matching method a no-op if it is void, or a call that
            // returns false if it is bool, until a handler is assigned.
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
            // The assignments follow the same order as the methods above, so when an event method
            // is added or removed, its field's reset belongs at the matching place here.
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
            // After the last reset, no event method of a new instance calls any handler.
            this.m_onhelpDelegate = null;
        }
    }
}
