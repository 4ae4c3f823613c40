/*
 * Routes form-element event calls arriving through the HTMLFormElementEvents interface to managed
 * delegates, with one delegate field per event. Each interface method reads only its own
 * m_<event>Delegate field. If a delegate is attached, it is invoked with no arguments, and for
 * bool-returning events its result is handed back. Otherwise the call does nothing, or returns
 * false. The constructor starts m_dwCookie at zero and every delegate field at null, so a new sink
 * answers each event with no action until handlers are assigned. The methods never call one
 * another, and their only shared state is these fields.
 */
namespace mshtml {
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class HTMLFormElementEvents_SinkHelper : mshtml.HTMLFormElementEvents {
        
        /// <summary>
        /// The result comes straight from the attached delegate, and with none attached the caller
        /// sees false. If the field holds a multicast delegate, C# runs every handler in order but
        /// returns only the last one's value, so handlers returning true then false yield false.
        /// </summary>
        public bool onreset() {
            if ((this.m_onresetDelegate != null)) {
                return this.m_onresetDelegate();
            }
            else {
                // When nothing is attached, the fallback is false rather than true, and that is
                // the value passed back to the event source.
                return false;
            }
        }
        
        /// <summary>
        /// Submit follows the same rule as reset: a bool event whose answer is whatever the
        /// attached delegate returns, or false when the field is null.
        /// </summary>
        public bool onsubmit() {
            if ((this.m_onsubmitDelegate != null)) {
                return this.m_onsubmitDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Void events have no fallback value, so a null field makes the call a no-op. An exception
        /// thrown by the delegate is not caught here and leaves this method unchanged.
        /// </summary>
        public void onfocusout() {
            if ((this.m_onfocusoutDelegate != null)) {
                this.m_onfocusoutDelegate();
            }
        }
        
        public void onfocusin() {
            if ((this.m_onfocusinDelegate != null)) {
                this.m_onfocusinDelegate();
            }
        }
        
        /// <summary>
        /// ondeactivate returns nothing, while its counterpart onbeforedeactivate returns a bool,
        /// so only the before variant can report a value back to the caller.
        /// </summary>
        public void ondeactivate() {
            if ((this.m_ondeactivateDelegate != null)) {
                this.m_ondeactivateDelegate();
            }
        }
        
        /// <summary>
        /// onactivate is void, while the paired onbeforeactivate returns a bool.
        /// </summary>
        public void onactivate() {
            if ((this.m_onactivateDelegate != null)) {
                this.m_onactivateDelegate();
            }
        }

        /// <summary>
        /// Of the mouse events, only the wheel, click and double-click handlers return a bool.
        /// Enter, leave, up, down, move, over and out are void.
        /// </summary>
        public bool onmousewheel() {
            if ((this.m_onmousewheelDelegate != null)) {
                return this.m_onmousewheelDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The delegate is invoked with no arguments, so a handler learns nothing about the event
        /// from this call and must find any details by other means.
        /// </summary>
        public void onmouseleave() {
            if ((this.m_onmouseleaveDelegate != null)) {
                this.m_onmouseleaveDelegate();
            }
        }
        
        public void onmouseenter() {
            if ((this.m_onmouseenterDelegate != null)) {
                this.m_onmouseenterDelegate();
            }
        }
        
        public void onresizeend() {
            if ((this.m_onresizeendDelegate != null)) {
                this.m_onresizeendDelegate();
            }
        }
        
        /// <summary>
        /// Only the start of a resize returns a value. The matching end event, onresizeend, is
        /// void.
        /// </summary>
        public bool onresizestart() {
            if ((this.m_onresizestartDelegate != null)) {
                return this.m_onresizestartDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Unlike onmovestart, this end-of-move event returns nothing, so its handler's outcome is
        /// never seen by the caller.
        /// </summary>
        public void onmoveend() {
            if ((this.m_onmoveendDelegate != null)) {
                this.m_onmoveendDelegate();
            }
        }
        
        /// <summary>
        /// This is a bool event, so a null delegate yields false. Code that attaches a handler here
        /// decides the value the event source receives.
        /// </summary>
        public bool onmovestart() {
            if ((this.m_onmovestartDelegate != null)) {
                return this.m_onmovestartDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// oncontrolselect returns the delegate's bool, or false when no delegate is attached.
        /// </summary>
        public bool oncontrolselect() {
            if ((this.m_oncontrolselectDelegate != null)) {
                return this.m_oncontrolselectDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// onmove sits between onmovestart and onmoveend, and like the end event it only notifies.
        /// </summary>
        public void onmove() {
            if ((this.m_onmoveDelegate != null)) {
                this.m_onmoveDelegate();
            }
        }
        
        /// <summary>
        /// onbeforeactivate returns a bool, unlike onactivate. Clearing the field switches this
        /// method back to returning false.
        /// </summary>
        public bool onbeforeactivate() {
            if ((this.m_onbeforeactivateDelegate != null)) {
                return this.m_onbeforeactivateDelegate();
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// The before-deactivate result is passed back, or false when the field is null.
        /// </summary>
        public bool onbeforedeactivate() {
            if ((this.m_onbeforedeactivateDelegate != null)) {
                return this.m_onbeforedeactivateDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Page, layout-complete and before-edit-focus events are void, so each is a plain
        /// notification with nothing returned.
        /// </summary>
        public void onpage() {
            if ((this.m_onpageDelegate != null)) {
                this.m_onpageDelegate();
            }
        }
        
        public void onlayoutcomplete() {
            if ((this.m_onlayoutcompleteDelegate != null)) {
                this.m_onlayoutcompleteDelegate();
            }
        }
        
        public void onbeforeeditfocus() {
            if ((this.m_onbeforeeditfocusDelegate != null)) {
                this.m_onbeforeeditfocusDelegate();
            }
        }
        
        /// <summary>
        /// onreadystatechange takes no state argument and passes none to the delegate.
        /// </summary>
        public void onreadystatechange() {
            if ((this.m_onreadystatechangeDelegate != null)) {
                this.m_onreadystatechangeDelegate();
            }
        }
        
        /// <summary>
        /// The cell and row change events (oncellchange, onrowsinserted, onrowsdelete) are void
        /// forwards with the same null check.
        /// </summary>
        public void oncellchange() {
            if ((this.m_oncellchangeDelegate != null)) {
                this.m_oncellchangeDelegate();
            }
        }
        
        public void onrowsinserted() {
            if ((this.m_onrowsinsertedDelegate != null)) {
                this.m_onrowsinsertedDelegate();
            }
        }
        
        public void onrowsdelete() {
            if ((this.m_onrowsdeleteDelegate != null)) {
                this.m_onrowsdeleteDelegate();
            }
        }
        
        /// <summary>
        /// The context-menu event returns the handler's bool, or false when nothing is attached.
        /// </summary>
        public bool oncontextmenu() {
            if ((this.m_oncontextmenuDelegate != null)) {
                return this.m_oncontextmenuDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Every clipboard event (paste, copy, cut and each before variant) returns a bool that
        /// comes from its own delegate field. Attaching a handler to one does not affect the
        /// others.
        /// </summary>
        public bool onpaste() {
            if ((this.m_onpasteDelegate != null)) {
                return this.m_onpasteDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// onbeforepaste has its own field, separate from onpaste, so each needs its own handler.
        /// </summary>
        public bool onbeforepaste() {
            if ((this.m_onbeforepasteDelegate != null)) {
                return this.m_onbeforepasteDelegate();
            }
            else {
                return false;
            }
        }
        
        public bool oncopy() {
            if ((this.m_oncopyDelegate != null)) {
                return this.m_oncopyDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// onbeforecopy returns false by default, like oncopy, until its own delegate is set.
        /// </summary>
        public bool onbeforecopy() {
            if ((this.m_onbeforecopyDelegate != null)) {
                return this.m_onbeforecopyDelegate();
            }
            else {
                return false;
            }
        }
        
        public bool oncut() {
            if ((this.m_oncutDelegate != null)) {
                return this.m_oncutDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The before-cut result comes only from m_onbeforecutDelegate. Nothing set on oncut is
        /// consulted here.
        /// </summary>
        public bool onbeforecut() {
            if ((this.m_onbeforecutDelegate != null)) {
                return this.m_onbeforecutDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// ondrop, ondragover, ondragenter, ondrag and ondragstart return bools, while ondragleave
        /// and ondragend are void.
        /// </summary>
        public bool ondrop() {
            if ((this.m_ondropDelegate != null)) {
                return this.m_ondropDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// ondragleave returns no value and does nothing when its field is null.
        /// </summary>
        public void ondragleave() {
            if ((this.m_ondragleaveDelegate != null)) {
                this.m_ondragleaveDelegate();
            }
        }

        /// <summary>
        /// ondragover returns the delegate's result, or false when no delegate is attached.
        /// </summary>
        public bool ondragover() {
            if ((this.m_ondragoverDelegate != null)) {
                return this.m_ondragoverDelegate();
            }
            else {
                return false;
            }
        }
        
        public bool ondragenter() {
            if ((this.m_ondragenterDelegate != null)) {
                return this.m_ondragenterDelegate();
            }
            else {
                return false;
            }
        }
        
        public void ondragend() {
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate();
            }
        }
        
        /// <summary>
        /// The ongoing-drag event returns the delegate's bool, with false when the field is null.
        /// </summary>
        public bool ondrag() {
            if ((this.m_ondragDelegate != null)) {
                return this.m_ondragDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Resize, blur, focus, scroll, property-change and lose-capture are all void forwards.
        /// </summary>
        public void onresize() {
            if ((this.m_onresizeDelegate != null)) {
                this.m_onresizeDelegate();
            }
        }
        
        public void onblur() {
            if ((this.m_onblurDelegate != null)) {
                this.m_onblurDelegate();
            }
        }
        
        public void onfocus() {
            if ((this.m_onfocusDelegate != null)) {
                this.m_onfocusDelegate();
            }
        }
        
        public void onscroll() {
            if ((this.m_onscrollDelegate != null)) {
                this.m_onscrollDelegate();
            }
        }
        
        public void onpropertychange() {
            if ((this.m_onpropertychangeDelegate != null)) {
                this.m_onpropertychangeDelegate();
            }
        }
        
        public void onlosecapture() {
            if ((this.m_onlosecaptureDelegate != null)) {
                this.m_onlosecaptureDelegate();
            }
        }
        
        /// <summary>
        /// The data-set events (ondatasetcomplete, ondataavailable, ondatasetchanged) are void
        /// notifications.
        /// </summary>
        public void ondatasetcomplete() {
            if ((this.m_ondatasetcompleteDelegate != null)) {
                this.m_ondatasetcompleteDelegate();
            }
        }
        
        public void ondataavailable() {
            if ((this.m_ondataavailableDelegate != null)) {
                this.m_ondataavailableDelegate();
            }
        }
        
        public void ondatasetchanged() {
            if ((this.m_ondatasetchangedDelegate != null)) {
                this.m_ondatasetchangedDelegate();
            }
        }
        
        /// <summary>
        /// onrowenter is void, while the paired onrowexit returns a bool.
        /// </summary>
        public void onrowenter() {
            if ((this.m_onrowenterDelegate != null)) {
                this.m_onrowenterDelegate();
            }
        }
        
        /// <summary>
        /// onrowexit, onerrorupdate and onbeforeupdate return a bool from their delegates, with
        /// false when unset. onafterupdate is void.
        /// </summary>
        public bool onrowexit() {
            if ((this.m_onrowexitDelegate != null)) {
                return this.m_onrowexitDelegate();
            }
            else {
                return false;
            }
        }
        
        public bool onerrorupdate() {
            if ((this.m_onerrorupdateDelegate != null)) {
                return this.m_onerrorupdateDelegate();
            }
            else {
                return false;
            }
        }
        
        public void onafterupdate() {
            if ((this.m_onafterupdateDelegate != null)) {
                this.m_onafterupdateDelegate();
            }
        }
        
        /// <summary>
        /// onbeforeupdate returns a bool, while onafterupdate only notifies.
        /// </summary>
        public bool onbeforeupdate() {
            if ((this.m_onbeforeupdateDelegate != null)) {
                return this.m_onbeforeupdateDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// ondragstart starts the drag group and returns the handler's bool, or false when none is
        /// attached.
        /// </summary>
        public bool ondragstart() {
            if ((this.m_ondragstartDelegate != null)) {
                return this.m_ondragstartDelegate();
            }
            else {
                return false;
            }
        }
        
        public void onfilterchange() {
            if ((this.m_onfilterchangeDelegate != null)) {
                this.m_onfilterchangeDelegate();
            }
        }
        
        /// <summary>
        /// Select-start returns a bool, while filter-change is void.
        /// </summary>
        public bool onselectstart() {
            if ((this.m_onselectstartDelegate != null)) {
                return this.m_onselectstartDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The mouse button and movement events each call their own field's delegate. There is no
        /// shared handler, so each event must be wired separately.
        /// </summary>
        public void onmouseup() {
            if ((this.m_onmouseupDelegate != null)) {
                this.m_onmouseupDelegate();
            }
        }
        
        public void onmousedown() {
            if ((this.m_onmousedownDelegate != null)) {
                this.m_onmousedownDelegate();
            }
        }
        
        public void onmousemove() {
            if ((this.m_onmousemoveDelegate != null)) {
                this.m_onmousemoveDelegate();
            }
        }
        
        public void onmouseover() {
            if ((this.m_onmouseoverDelegate != null)) {
                this.m_onmouseoverDelegate();
            }
        }
        
        public void onmouseout() {
            if ((this.m_onmouseoutDelegate != null)) {
                this.m_onmouseoutDelegate();
            }
        }
        
        /// <summary>
        /// onkeyup and onkeydown are void, while onkeypress returns a bool.
        /// </summary>
        public void onkeyup() {
            if ((this.m_onkeyupDelegate != null)) {
                this.m_onkeyupDelegate();
            }
        }
        
        public void onkeydown() {
            if ((this.m_onkeydownDelegate != null)) {
                this.m_onkeydownDelegate();
            }
        }

        /// <summary>
        /// onkeypress returns the delegate's result, or false when the field is null.
        /// </summary>
        public bool onkeypress() {
            if ((this.m_onkeypressDelegate != null)) {
                return this.m_onkeypressDelegate();
            }
            else {
                return false;
            }
        }
        
        public bool ondblclick() {
            if ((this.m_ondblclickDelegate != null)) {
                return this.m_ondblclickDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// The click result is the last handler's return value when several handlers are combined
        /// in the field.
        /// </summary>
        public bool onclick() {
            if ((this.m_onclickDelegate != null)) {
                return this.m_onclickDelegate();
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// onhelp is the last bool event. With no delegate attached it returns false, like every
        /// other bool-returning method here.
        /// </summary>
        public bool onhelp() {
            if ((this.m_onhelpDelegate != null)) {
                return this.m_onhelpDelegate();
            }
            else {
                return false;
            }
        }
        
        // The class constructor initializes the data members to null.
        internal HTMLFormElementEvents_SinkHelper() {
            // m_dwCookie starts at zero. No event method reads it.
            this.m_dwCookie = 0;
            // After these assignments every event method takes its null branch, so a sink that has
            // just been built returns false or does nothing until a delegate is stored.
            this.m_onresetDelegate = null;
            this.m_onsubmitDelegate = null;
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
            // Each assignment touches only its own field and none reads another, so their order
            // makes no difference.
            this.m_onhelpDelegate = null;
        }
    }
}
