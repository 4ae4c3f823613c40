#pragma warning disable 1591

namespace mshtml
{
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLTextContainerEvents_SinkHelper : HTMLTextContainerEvents
    {
        
        /// <summary>
        /// Brings the instance to a known empty state: no handler for any event and a zero
        /// m_dwCookie. The constructor is internal, so only code in the same assembly can create a
        /// sink. Because the class uses ClassInterfaceType.None, COM callers see no generated class
        /// interface, only the HTMLTextContainerEvents interface it implements, which is how the
        /// event methods below get called.
        /// </summary>
        internal HTMLTextContainerEvents_SinkHelper()
        {
            // m_dwCookie starts at zero and nothing in the methods below reads or changes it; any
            // later value has to be written by whatever code holds this sink.
            this.m_dwCookie = 0;
            // A null delegate field means "no subscriber" for that event. Every callback below
            // checks for exactly this before calling, so leaving any field null is valid and never
            // throws.
            this.m_onselectDelegate = null;
            this.m_onchangeDelegate = null;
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
            // The order of these assignments has no effect; each field is independent, and the
            // callbacks never read one event's field from another event's method.
            this.m_onhelpDelegate = null;
        }
        
        /// <summary>
        /// Forwards onselect to m_onselectDelegate. This is the shape of every void callback: the
        /// handler takes no arguments, and its return is ignored. An exception thrown by the
        /// handler is not caught here and travels back to whoever invoked the callback.
        /// </summary>
        public void onselect()
        {
            // Reading the field once into a local means that if another thread sets the field to
            // null between the check and the call, the call still uses the delegate seen by the
            // check and cannot hit a null reference.
            HTMLTextContainerEvents_onselectEventHandler temp0 = this.m_onselectDelegate;
            // With no handler the method simply returns, so an event nobody subscribed to costs
            // one field read and one comparison.
            if ((temp0 != null))
            {
                temp0();
            }
        }
        
        public void onchange()
        {
            HTMLTextContainerEvents_onchangeEventHandler temp1 = this.m_onchangeDelegate;
            if ((temp1 != null))
            {
                temp1();
            }
        }
        
        public void onfocusout()
        {
            HTMLTextContainerEvents_onfocusoutEventHandler temp2 = this.m_onfocusoutDelegate;
            if ((temp2 != null))
            {
                temp2();
            }
        }
        
        public void onfocusin()
        {
            HTMLTextContainerEvents_onfocusinEventHandler temp3 = this.m_onfocusinDelegate;
            if ((temp3 != null))
            {
                temp3();
            }
        }
        
        public void ondeactivate()
        {
            HTMLTextContainerEvents_ondeactivateEventHandler temp4 = this.m_ondeactivateDelegate;
            if ((temp4 != null))
            {
                temp4();
            }
        }
        
        public void onactivate()
        {
            HTMLTextContainerEvents_onactivateEventHandler temp5 = this.m_onactivateDelegate;
            if ((temp5 != null))
            {
                temp5();
            }
        }
        
        /// <summary>
        /// First of the bool callbacks. The result goes straight back to the interface caller, so
        /// the handler's true or false, or the default, decides what the event source receives.
        /// </summary>
        public bool onmousewheel()
        {
            HTMLTextContainerEvents_onmousewheelEventHandler temp6 = this.m_onmousewheelDelegate;
            if ((temp6 != null))
            {
                // If several handlers are combined into this delegate, all of them run in order
                // and only the last one's return value is passed back. For example, handlers
                // returning false then true yield true.
                return temp6();
            }
            else
            {
                // The default when nobody is subscribed is true, not false. For example, a sink
                // with no handlers answers true to every bool callback, such as onmousewheel,
                // onclick and onhelp.
                return true;
            }
        }
        
        public void onmouseleave()
        {
            HTMLTextContainerEvents_onmouseleaveEventHandler temp7 = this.m_onmouseleaveDelegate;
            if ((temp7 != null))
            {
                temp7();
            }
        }
        
        public void onmouseenter()
        {
            HTMLTextContainerEvents_onmouseenterEventHandler temp8 = this.m_onmouseenterDelegate;
            if ((temp8 != null))
            {
                temp8();
            }
        }
        
        public void onresizeend()
        {
            HTMLTextContainerEvents_onresizeendEventHandler temp9 = this.m_onresizeendDelegate;
            if ((temp9 != null))
            {
                temp9();
            }
        }
        
        /// <summary>
        /// Same bool pattern as onmousewheel: the onresizestart handler's result is returned, or
        /// true when m_onresizestartDelegate is null. onresizeend has its own separate void field.
        /// </summary>
        public bool onresizestart()
        {
            HTMLTextContainerEvents_onresizestartEventHandler temp10 = this.m_onresizestartDelegate;
            if ((temp10 != null))
            {
                return temp10();
            }
            else
            {
                return true;
            }
        }
        
        public void onmoveend()
        {
            HTMLTextContainerEvents_onmoveendEventHandler temp11 = this.m_onmoveendDelegate;
            if ((temp11 != null))
            {
                temp11();
            }
        }
        
        /// <summary>
        /// onmovestart is bool while onmove and onmoveend are void. The return type of each
        /// callback follows the interface signature, not any pairing of related events.
        /// </summary>
        public bool onmovestart()
        {
            HTMLTextContainerEvents_onmovestartEventHandler temp12 = this.m_onmovestartDelegate;
            if ((temp12 != null))
            {
                return temp12();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the oncontrolselect handler's result. A null field yields true, so no handler
        /// gives the same answer as a handler that returns true.
        /// </summary>
        public bool oncontrolselect()
        {
            HTMLTextContainerEvents_oncontrolselectEventHandler temp13 = this.m_oncontrolselectDelegate;
            if ((temp13 != null))
            {
                return temp13();
            }
            else
            {
                return true;
            }
        }
        
        public void onmove()
        {
            HTMLTextContainerEvents_onmoveEventHandler temp14 = this.m_onmoveDelegate;
            if ((temp14 != null))
            {
                temp14();
            }
        }
        
        /// <summary>
        /// onbeforeactivate and onbeforedeactivate each return their own handler's result. Neither
        /// reads the onactivate or ondeactivate fields, so subscribing to one phase has no effect
        /// on the other.
        /// </summary>
        public bool onbeforeactivate()
        {
            HTMLTextContainerEvents_onbeforeactivateEventHandler temp15 = this.m_onbeforeactivateDelegate;
            if ((temp15 != null))
            {
                return temp15();
            }
            else
            {
                return true;
            }
        }
        
        public bool onbeforedeactivate()
        {
            HTMLTextContainerEvents_onbeforedeactivateEventHandler temp16 = this.m_onbeforedeactivateDelegate;
            if ((temp16 != null))
            {
                return temp16();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Void forwarder for onpage. Like every void callback, it gives the caller no way to see
        /// whether a handler ran.
        /// </summary>
        public void onpage()
        {
            HTMLTextContainerEvents_onpageEventHandler temp17 = this.m_onpageDelegate;
            if ((temp17 != null))
            {
                temp17();
            }
        }
        
        public void onlayoutcomplete()
        {
            HTMLTextContainerEvents_onlayoutcompleteEventHandler temp18 = this.m_onlayoutcompleteDelegate;
            if ((temp18 != null))
            {
                temp18();
            }
        }
        
        public void onbeforeeditfocus()
        {
            HTMLTextContainerEvents_onbeforeeditfocusEventHandler temp19 = this.m_onbeforeeditfocusDelegate;
            if ((temp19 != null))
            {
                temp19();
            }
        }
        
        /// <summary>
        /// Forwards onreadystatechange without arguments. Any state the handler needs has to be
        /// read from outside the sink, since nothing is passed along.
        /// </summary>
        public void onreadystatechange()
        {
            HTMLTextContainerEvents_onreadystatechangeEventHandler temp20 = this.m_onreadystatechangeDelegate;
            if ((temp20 != null))
            {
                temp20();
            }
        }
        
        public void oncellchange()
        {
            HTMLTextContainerEvents_oncellchangeEventHandler temp21 = this.m_oncellchangeDelegate;
            if ((temp21 != null))
            {
                temp21();
            }
        }
        
        public void onrowsinserted()
        {
            HTMLTextContainerEvents_onrowsinsertedEventHandler temp22 = this.m_onrowsinsertedDelegate;
            if ((temp22 != null))
            {
                temp22();
            }
        }
        
        public void onrowsdelete()
        {
            HTMLTextContainerEvents_onrowsdeleteEventHandler temp23 = this.m_onrowsdeleteDelegate;
            if ((temp23 != null))
            {
                temp23();
            }
        }
        
        /// <summary>
        /// Returns the oncontextmenu handler's result, or true with no handler. A handler that
        /// returns false sends false back to the caller unchanged.
        /// </summary>
        public bool oncontextmenu()
        {
            HTMLTextContainerEvents_oncontextmenuEventHandler temp24 = this.m_oncontextmenuDelegate;
            if ((temp24 != null))
            {
                return temp24();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// onpaste and onbeforepaste below are independent. A false from the onbeforepaste handler
        /// does not stop onpaste from being forwarded if the source calls it.
        /// </summary>
        public bool onpaste()
        {
            HTMLTextContainerEvents_onpasteEventHandler temp25 = this.m_onpasteDelegate;
            if ((temp25 != null))
            {
                return temp25();
            }
            else
            {
                return true;
            }
        }
        
        public bool onbeforepaste()
        {
            HTMLTextContainerEvents_onbeforepasteEventHandler temp26 = this.m_onbeforepasteDelegate;
            if ((temp26 != null))
            {
                return temp26();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the oncopy handler's result. Copy, cut and paste, and their "before" variants,
        /// all use the same bool default of true.
        /// </summary>
        public bool oncopy()
        {
            HTMLTextContainerEvents_oncopyEventHandler temp27 = this.m_oncopyDelegate;
            if ((temp27 != null))
            {
                return temp27();
            }
            else
            {
                return true;
            }
        }
        
        public bool onbeforecopy()
        {
            HTMLTextContainerEvents_onbeforecopyEventHandler temp28 = this.m_onbeforecopyDelegate;
            if ((temp28 != null))
            {
                return temp28();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the oncut handler's result, or true when m_oncutDelegate is null.
        /// </summary>
        public bool oncut()
        {
            HTMLTextContainerEvents_oncutEventHandler temp29 = this.m_oncutDelegate;
            if ((temp29 != null))
            {
                return temp29();
            }
            else
            {
                return true;
            }
        }
        
        public bool onbeforecut()
        {
            HTMLTextContainerEvents_onbeforecutEventHandler temp30 = this.m_onbeforecutDelegate;
            if ((temp30 != null))
            {
                return temp30();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the ondrop handler's result. In the drag group, ondrop, ondragover, ondragenter,
        /// ondrag and ondragstart return bool, while ondragleave and ondragend are void.
        /// </summary>
        public bool ondrop()
        {
            HTMLTextContainerEvents_ondropEventHandler temp31 = this.m_ondropDelegate;
            if ((temp31 != null))
            {
                return temp31();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Void forwarder for ondragleave. A value its handler might compute has nowhere to go.
        /// </summary>
        public void ondragleave()
        {
            HTMLTextContainerEvents_ondragleaveEventHandler temp32 = this.m_ondragleaveDelegate;
            if ((temp32 != null))
            {
                temp32();
            }
        }
        
        /// <summary>
        /// ondragover may be delivered many times during one drag. Each call reads the field again,
        /// so a handler assigned mid-drag takes effect on the next call.
        /// </summary>
        public bool ondragover()
        {
            HTMLTextContainerEvents_ondragoverEventHandler temp33 = this.m_ondragoverDelegate;
            if ((temp33 != null))
            {
                return temp33();
            }
            else
            {
                return true;
            }
        }
        
        public bool ondragenter()
        {
            HTMLTextContainerEvents_ondragenterEventHandler temp34 = this.m_ondragenterDelegate;
            if ((temp34 != null))
            {
                return temp34();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Void forwarder for ondragend, run only when m_ondragendDelegate is non-null at the
        /// moment of the read.
        /// </summary>
        public void ondragend()
        {
            HTMLTextContainerEvents_ondragendEventHandler temp35 = this.m_ondragendDelegate;
            if ((temp35 != null))
            {
                temp35();
            }
        }
        
        /// <summary>
        /// Returns the ondrag handler's result, or true when none is set.
        /// </summary>
        public bool ondrag()
        {
            HTMLTextContainerEvents_ondragEventHandler temp36 = this.m_ondragDelegate;
            if ((temp36 != null))
            {
                return temp36();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Void forwarders for onresize, onblur, onfocus and onscroll follow. Each reads only its
        /// own field.
        /// </summary>
        public void onresize()
        {
            HTMLTextContainerEvents_onresizeEventHandler temp37 = this.m_onresizeDelegate;
            if ((temp37 != null))
            {
                temp37();
            }
        }
        
        public void onblur()
        {
            HTMLTextContainerEvents_onblurEventHandler temp38 = this.m_onblurDelegate;
            if ((temp38 != null))
            {
                temp38();
            }
        }
        
        public void onfocus()
        {
            HTMLTextContainerEvents_onfocusEventHandler temp39 = this.m_onfocusDelegate;
            if ((temp39 != null))
            {
                temp39();
            }
        }
        
        public void onscroll()
        {
            HTMLTextContainerEvents_onscrollEventHandler temp40 = this.m_onscrollDelegate;
            if ((temp40 != null))
            {
                temp40();
            }
        }
        
        /// <summary>
        /// Forwards onpropertychange without saying which property changed; the callback carries no
        /// arguments.
        /// </summary>
        public void onpropertychange()
        {
            HTMLTextContainerEvents_onpropertychangeEventHandler temp41 = this.m_onpropertychangeDelegate;
            if ((temp41 != null))
            {
                temp41();
            }
        }
        
        public void onlosecapture()
        {
            HTMLTextContainerEvents_onlosecaptureEventHandler temp42 = this.m_onlosecaptureDelegate;
            if ((temp42 != null))
            {
                temp42();
            }
        }
        
        /// <summary>
        /// Data-related callbacks start here. ondatasetcomplete, ondataavailable, ondatasetchanged,
        /// onrowenter and onafterupdate are void, while onrowexit, onerrorupdate and onbeforeupdate
        /// return bool.
        /// </summary>
        public void ondatasetcomplete()
        {
            HTMLTextContainerEvents_ondatasetcompleteEventHandler temp43 = this.m_ondatasetcompleteDelegate;
            if ((temp43 != null))
            {
                temp43();
            }
        }
        
        public void ondataavailable()
        {
            HTMLTextContainerEvents_ondataavailableEventHandler temp44 = this.m_ondataavailableDelegate;
            if ((temp44 != null))
            {
                temp44();
            }
        }
        
        public void ondatasetchanged()
        {
            HTMLTextContainerEvents_ondatasetchangedEventHandler temp45 = this.m_ondatasetchangedDelegate;
            if ((temp45 != null))
            {
                temp45();
            }
        }
        
        public void onrowenter()
        {
            HTMLTextContainerEvents_onrowenterEventHandler temp46 = this.m_onrowenterDelegate;
            if ((temp46 != null))
            {
                temp46();
            }
        }
        
        /// <summary>
        /// Returns the onrowexit handler's result, or true when no handler is set.
        /// </summary>
        public bool onrowexit()
        {
            HTMLTextContainerEvents_onrowexitEventHandler temp47 = this.m_onrowexitDelegate;
            if ((temp47 != null))
            {
                return temp47();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the onerrorupdate handler's result. As elsewhere, a missing handler yields true.
        /// </summary>
        public bool onerrorupdate()
        {
            HTMLTextContainerEvents_onerrorupdateEventHandler temp48 = this.m_onerrorupdateDelegate;
            if ((temp48 != null))
            {
                return temp48();
            }
            else
            {
                return true;
            }
        }
        
        public void onafterupdate()
        {
            HTMLTextContainerEvents_onafterupdateEventHandler temp49 = this.m_onafterupdateDelegate;
            if ((temp49 != null))
            {
                temp49();
            }
        }
        
        /// <summary>
        /// Returns the onbeforeupdate handler's result. It shares no state with onafterupdate, so
        /// the answer here does not decide whether onafterupdate is forwarded.
        /// </summary>
        public bool onbeforeupdate()
        {
            HTMLTextContainerEvents_onbeforeupdateEventHandler temp50 = this.m_onbeforeupdateDelegate;
            if ((temp50 != null))
            {
                return temp50();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the ondragstart handler's result, or true when m_ondragstartDelegate is null.
        /// </summary>
        public bool ondragstart()
        {
            HTMLTextContainerEvents_ondragstartEventHandler temp51 = this.m_ondragstartDelegate;
            if ((temp51 != null))
            {
                return temp51();
            }
            else
            {
                return true;
            }
        }
        
        public void onfilterchange()
        {
            HTMLTextContainerEvents_onfilterchangeEventHandler temp52 = this.m_onfilterchangeDelegate;
            if ((temp52 != null))
            {
                temp52();
            }
        }
        
        /// <summary>
        /// Returns the onselectstart handler's result. This field is separate from
        /// m_onselectDelegate used by onselect.
        /// </summary>
        public bool onselectstart()
        {
            HTMLTextContainerEvents_onselectstartEventHandler temp53 = this.m_onselectstartDelegate;
            if ((temp53 != null))
            {
                return temp53();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Mouse and key callbacks: onmouseup, onmousedown, onmousemove, onmouseover, onmouseout,
        /// onkeyup and onkeydown are void. onkeypress, ondblclick and onclick return bool.
        /// </summary>
        public void onmouseup()
        {
            HTMLTextContainerEvents_onmouseupEventHandler temp54 = this.m_onmouseupDelegate;
            if ((temp54 != null))
            {
                temp54();
            }
        }
        
        public void onmousedown()
        {
            HTMLTextContainerEvents_onmousedownEventHandler temp55 = this.m_onmousedownDelegate;
            if ((temp55 != null))
            {
                temp55();
            }
        }
        
        public void onmousemove()
        {
            HTMLTextContainerEvents_onmousemoveEventHandler temp56 = this.m_onmousemoveDelegate;
            if ((temp56 != null))
            {
                temp56();
            }
        }
        
        public void onmouseover()
        {
            HTMLTextContainerEvents_onmouseoverEventHandler temp57 = this.m_onmouseoverDelegate;
            if ((temp57 != null))
            {
                temp57();
            }
        }
        
        public void onmouseout()
        {
            HTMLTextContainerEvents_onmouseoutEventHandler temp58 = this.m_onmouseoutDelegate;
            if ((temp58 != null))
            {
                temp58();
            }
        }
        
        public void onkeyup()
        {
            HTMLTextContainerEvents_onkeyupEventHandler temp59 = this.m_onkeyupDelegate;
            if ((temp59 != null))
            {
                temp59();
            }
        }
        
        public void onkeydown()
        {
            HTMLTextContainerEvents_onkeydownEventHandler temp60 = this.m_onkeydownDelegate;
            if ((temp60 != null))
            {
                temp60();
            }
        }
        
        /// <summary>
        /// Returns the onkeypress handler's result, or true when none is set. onkeydown and onkeyup
        /// give no result back.
        /// </summary>
        public bool onkeypress()
        {
            HTMLTextContainerEvents_onkeypressEventHandler temp61 = this.m_onkeypressDelegate;
            if ((temp61 != null))
            {
                return temp61();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the ondblclick handler's result. This field is independent of m_onclickDelegate,
        /// so a handler only on onclick leaves ondblclick answering true.
        /// </summary>
        public bool ondblclick()
        {
            HTMLTextContainerEvents_ondblclickEventHandler temp62 = this.m_ondblclickDelegate;
            if ((temp62 != null))
            {
                return temp62();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Returns the onclick handler's result. For example, if m_onclickDelegate holds one
        /// handler returning false, onclick returns false; if it is null, onclick returns true.
        /// </summary>
        public bool onclick()
        {
            HTMLTextContainerEvents_onclickEventHandler temp63 = this.m_onclickDelegate;
            if ((temp63 != null))
            {
                return temp63();
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Last callback: returns the onhelp handler's result, or true when m_onhelpDelegate is
        /// null.
        /// </summary>
        public bool onhelp()
        {
            HTMLTextContainerEvents_onhelpEventHandler temp64 = this.m_onhelpDelegate;
            if ((temp64 != null))
            {
                return temp64();
            }
            else
            {
                // Reached only when no onhelp handler was read, matching the true default of every
                // other bool callback in the class.
                return true;
            }
        }
    }
}
#pragma warning restore 1591
