/*
 * Declares the delegate types that managed code binds to events raised by link elements in the
 * hosted HTML document. There are two parallel families. The HTMLLinkElementEvents2_ family hands
 * each handler the IHTMLEventObj for the event, marshaled inward as a COM interface pointer. The
 * HTMLLinkElementEvents_ family passes nothing. Across both families a given event keeps the same
 * return type, so moving a handler from one family to the other only adds or drops its parameter.
 * The delegates hold no state and call nothing; each only fixes the signature that a subscribing
 * method must match exactly.
 */
namespace mshtml {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every delegate here carries ComVisibleAttribute(false), which keeps the type out of the
    /// assembly's exported COM type library and its COM registration. The In attribute marks
    /// pEvtObj as flowing into the handler only. If the handler assigns a different object to
    /// pEvtObj, the caller does not see it. Calls made through the interface still act on the event
    /// object that was passed in. MarshalAs(UnmanagedType.Interface) tells the marshaler to treat
    /// the argument as a COM interface pointer rather than a variant or IDispatch-only value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforecopyEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// This family has six clipboard delegates: onbeforecopy, onbeforecut and onbeforepaste here,
    /// and oncopy, oncut and onpaste further down. All six return bool. C# will not convert a void
    /// method group to a delegate with a bool return, so a clipboard handler written as void fails
    /// to compile against any of them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforecutEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onbeforedeactivate returns bool while ondeactivate below returns void. The same split
    /// appears for the drag, move and resize events. The variant that opens the action
    /// (ondragstart, onmovestart, onresizestart) returns bool, and the one that closes it
    /// (ondragend, onmoveend, onresizeend) returns void. One handler method therefore cannot be
    /// shared between the opening and closing variants.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforedeactivateEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforepasteEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Among the data-binding delegates in this family, only onbeforeupdate, onerrorupdate and
    /// onrowexit return bool. oncellchange, ondataavailable, ondatasetchanged, ondatasetcomplete,
    /// onrowenter, onrowsdelete and onrowsinserted are all void. A maintainer wiring a data-binding
    /// handler has to check each event's delegate rather than assume one return type for the whole
    /// group.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onbeforeupdateEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onblur, onfocus, onfocusin and onfocusout are all void in both families. A handler for them
    /// produces no result. Any reaction to a focus change has to happen through calls on pEvtObj or
    /// through other code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onblurEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// oncellchange and the other void data-binding delegates accept any method that takes one
    /// IHTMLEventObj and returns void. A method with a bool return is rejected by the compiler
    /// here, even if it would fit onbeforeupdate.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_oncellchangeEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onclick and ondblclick return bool, but onmousedown and onmouseup further down are void. A
    /// single method returning bool can be bound to both click delegates. It cannot be bound to the
    /// button up or down delegates, because C# forbids converting a non-void method to a void
    /// delegate.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onclickEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// oncontextmenu returns bool, like onclick. A method written for onclick, with the same
    /// IHTMLEventObj parameter and bool return, is signature-compatible with this delegate too.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_oncontextmenuEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// oncontrolselect returns bool. Its signature is identical to oncontextmenu and onclick, but
    /// the three are distinct delegate types. An instance of one cannot be assigned to a variable
    /// of another without wrapping the method again.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_oncontrolselectEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_oncopyEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_oncutEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// ondataavailable, ondatasetchanged and ondatasetcomplete are void and differ only in name.
    /// Because .NET delegate types are nominal, a method can be bound to each in turn, but a
    /// delegate instance of one type is not convertible to the others.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_ondataavailableEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_ondatasetchangedEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_ondatasetcompleteEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// ondblclick returns bool, matching onclick. A method handling both can be attached to each
    /// delegate, receiving the IHTMLEventObj for whichever event fired.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_ondblclickEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_ondeactivateEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// In the drag group, ondrag, ondragenter, ondragover, ondragstart and ondrop return bool,
    /// while ondragend and ondragleave are void. A drop-handling routine that needs to cover every
    /// drag event therefore needs two method signatures, one with a bool return and one without.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_ondragEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// ondragend is void, unlike ondragstart. A handler attached at the end of a drag produces no
    /// return value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_ondragendEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_ondragenterEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_ondragleaveEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_ondragoverEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_ondragstartEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_ondropEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onerror is void, but onerrorupdate below returns bool. Despite the shared prefix, a method
    /// written for one will not compile when bound to the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onerrorEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onerrorupdateEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onfilterchange is void and takes the event object like every other delegate in this family.
    /// The event details are available only through pEvtObj.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onfilterchangeEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onfocusEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onfocusinEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onfocusoutEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onhelp returns bool. It is one of the few non-mouse, non-clipboard events in this family
    /// whose handler must produce a value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onhelpEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Of the keyboard delegates, onkeydown and onkeyup are void while onkeypress returns bool. A
    /// single key-handling method can cover down and up, but onkeypress needs a separate method
    /// with a bool return.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onkeydownEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onkeypressEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onkeyupEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onlayoutcomplete and onload are void. Handlers for them produce no result and receive the
    /// event only through pEvtObj.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onlayoutcompleteEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onloadEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onlosecaptureEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// The mouse delegates onmousedown, onmouseenter, onmouseleave, onmousemove, onmouseout,
    /// onmouseover and onmouseup are all void. Only onmousewheel below returns bool, so one void
    /// method can serve every mouse event except the wheel.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmousedownEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmouseenterEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmouseleaveEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmousemoveEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmouseoutEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmouseoverEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmouseupEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onmousewheel is the single mouse delegate in this family with a bool return. A method shared
    /// with the other mouse delegates cannot be bound here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onmousewheelEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onmove and onmoveend are void, and onmovestart returns bool. This follows the same
    /// start-versus-end split as the drag and resize delegates.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmoveEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onmoveendEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onmovestartEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onpage is void and has the same shape as onscroll and onresize. The three are still separate
    /// delegate types and are not assignable to one another.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onpageEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onpaste returns bool, like oncopy and oncut above. All clipboard handlers in this family
    /// share the signature of a bool return and one IHTMLEventObj parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onpasteEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onpropertychange and onreadystatechange are void. What changed can be learned only through
    /// the event object passed in.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onpropertychangeEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onreadystatechangeEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onresize and onresizeend are void, while onresizestart returns bool. The same rule as for
    /// drag and move applies: only the start variant needs a return value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onresizeEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onresizeendEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onresizestartEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onrowenter is void, but its counterpart onrowexit returns bool. A method bound to both row
    /// events would need two different return types, so two methods are required.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onrowenterEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onrowexitEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onrowsdeleteEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onrowsinsertedEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// onscroll is void, and onselectstart right below returns bool. That is the last pair in the
    /// family where a similar-looking event changes signature.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents2_onscrollEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents2_onselectstartEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// The HTMLLinkElementEvents_ family from here on declares parameterless delegates, so no
    /// marshaling attributes are needed. A handler receives nothing describing the event through
    /// its arguments. Each event's return type matches its HTMLLinkElementEvents2_ counterpart
    /// above, so only the parameter list differs.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onactivateEventHandler();

    /// <summary>
    /// onafterupdate is void, while onbeforeupdate below returns bool. The after and before
    /// variants of the same update therefore need separately shaped methods.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onafterupdateEventHandler();

    /// <summary>
    /// onbeforeactivate returns bool, whereas onactivate just above is void. The pairing mirrors
    /// onbeforedeactivate and ondeactivate.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onbeforeactivateEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onbeforecopyEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onbeforecutEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onbeforedeactivateEventHandler();

    /// <summary>
    /// onbeforeeditfocus is void even though it carries the before prefix. The prefix alone does
    /// not tell whether a delegate returns bool, so each declaration has to be checked.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onbeforeeditfocusEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onbeforepasteEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onbeforeupdateEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onblurEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_oncellchangeEventHandler();

    /// <summary>
    /// onclick returns bool here as in the event-object family. Converting a handler between the
    /// two families means removing or adding only the IHTMLEventObj parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onclickEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_oncontextmenuEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_oncontrolselectEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_oncopyEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_oncutEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_ondataavailableEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_ondatasetchangedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_ondatasetcompleteEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_ondblclickEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_ondeactivateEventHandler();

    /// <summary>
    /// The drag delegates here keep the same split as in the other family. ondrag, ondragenter,
    /// ondragover, ondragstart and ondrop return bool, and ondragend and ondragleave are void.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_ondragEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_ondragendEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_ondragenterEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_ondragleaveEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_ondragoverEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_ondragstartEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_ondropEventHandler();

    /// <summary>
    /// onerror is void and onerrorupdate returns bool, the same distinction as in the event-object
    /// family.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onerrorEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onerrorupdateEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onfilterchangeEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onfocusEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onfocusinEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onfocusoutEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onhelpEventHandler();

    /// <summary>
    /// Here too onkeydown and onkeyup are void and onkeypress returns bool. A parameterless method
    /// with no return value fits the first two only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onkeydownEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onkeypressEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onkeyupEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onlayoutcompleteEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onloadEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onlosecaptureEventHandler();

    /// <summary>
    /// Every parameterless mouse delegate from onmousedown to onmouseup is void. One method with no
    /// parameters and no return value can be bound to all of them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmousedownEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmouseenterEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmouseleaveEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmousemoveEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmouseoutEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmouseoverEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmouseupEventHandler();

    /// <summary>
    /// onmousewheel returns bool in this family as well, so it cannot share the void method used
    /// for the other mouse events.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onmousewheelEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmoveEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onmoveendEventHandler();

    /// <summary>
    /// onmovestart returns bool, while onmove and onmoveend around it are void.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onmovestartEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onpageEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onpasteEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onpropertychangeEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onreadystatechangeEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onresizeEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onresizeendEventHandler();

    /// <summary>
    /// onresizestart returns bool, while onresize and onresizeend are void, matching the move and
    /// drag pattern.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onresizestartEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onrowenterEventHandler();

    /// <summary>
    /// onrowexit returns bool and onrowenter is void, the same as in the event-object family.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onrowexitEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onrowsdeleteEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onrowsinsertedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void HTMLLinkElementEvents_onscrollEventHandler();

    /// <summary>
    /// Both families declare the same event names, and the HTMLLinkElementEvents2_ or
    /// HTMLLinkElementEvents_ prefix is the only thing telling the types apart. Binding a method to
    /// the wrong family fails to compile on parameter count, not at run time.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool HTMLLinkElementEvents_onselectstartEventHandler();
}
