/*
 * Declares the delegate types that managed code attaches to element events of the MSHTML editing
 * surface. There are two families. HTMLElementEvents handlers take no argument. HTMLElementEvents2
 * handlers receive the IHTMLEventObj for the event that fired. Within each family the return type
 * also splits the delegates: void handlers only observe, while bool handlers hand a value back to
 * the caller. No state or call order lives here; a subscriber picks the delegate matching the
 * event name and family, and the attached method must match that signature exactly.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every delegate here carries ComVisible(false), so COM registration and type library export
    /// leave them out. They are meant only for managed code that attaches handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onafterupdateEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onblurEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_oncellchangeEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_ondataavailableEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_ondatasetchangedEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_ondatasetcompleteEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_ondeactivateEventHandler();


    /// <summary>
    /// In this family ondragend and ondragleave return void, while ondrag, ondragenter, ondragover,
    /// ondragstart and ondrop further down return bool. Because the return types differ, one method
    /// cannot serve both a void drag delegate and a bool one.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_ondragendEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_ondragleaveEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onfilterchangeEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onfocusEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onfocusinEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onfocusoutEventHandler();


    /// <summary>
    /// onkeydown and onkeyup return nothing, whereas onkeypress further down returns bool. Key
    /// handling that needs to hand back a result therefore has to attach to onkeypress.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onkeydownEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onkeyupEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onlayoutcompleteEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onlosecaptureEventHandler();


    /// <summary>
    /// The button, enter, leave, move, over and out mouse handlers are all void. Among the mouse
    /// events, only onmousewheel further down returns bool.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmousedownEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmouseenterEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmouseleaveEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmousemoveEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmouseoutEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmouseoverEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmouseupEventHandler();


    /// <summary>
    /// onmove and onmoveend are void, but onmovestart in the bool group returns a value. The same
    /// split holds for onresize and onresizeend against onresizestart, and for onrowenter against
    /// onrowexit.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmoveEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onmoveendEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onpageEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onpropertychangeEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onreadystatechangeEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onresizeEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onresizeendEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onrowenterEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onrowsdeleteEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onrowsinsertedEventHandler();


    [ComVisible(false)]
    public delegate void HTMLElementEvents_onscrollEventHandler();


    /// <summary>
    /// The HTMLElementEvents2 family reuses event names from the no-argument family but passes the
    /// event object. [In] marks the argument as flowing into the handler only.
    /// MarshalAs(UnmanagedType.Interface) marshals it as a COM interface pointer typed as
    /// IHTMLEventObj. This type and HTMLElementEvents_onblurEventHandler share an event name but
    /// are distinct delegate types. A variable of one cannot be assigned to the other; only a
    /// method group with the matching signature converts to each.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onblurEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_oncellchangeEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondataavailableEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondatasetchangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondatasetcompleteEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondeactivateEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondragendEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_ondragleaveEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfilterchangeEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfocusEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfocusinEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onfocusoutEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    /// <summary>
    /// Every handler in this family takes the same single parameter, pEvtObj. A method with one
    /// IHTMLEventObj parameter and a void return fits any of the void delegates in this run, from
    /// onblur through onscroll.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onkeydownEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onkeyupEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onlayoutcompleteEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onlosecaptureEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmousedownEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseenterEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseleaveEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmousemoveEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseoutEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseoverEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmouseupEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmoveEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onmoveendEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onpageEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    /// <summary>
    /// Like the other void HTMLElementEvents2 delegates, this one returns nothing. A handler can
    /// read pEvtObj but cannot pass a result back through the return value.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onpropertychangeEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onreadystatechangeEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onresizeEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onresizeendEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onrowenterEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onrowsdeleteEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onrowsinsertedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate void HTMLElementEvents2_onscrollEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    /// <summary>
    /// From here to the end of this namespace block, the delegates belong to the no-argument family
    /// again. onactivate is void, yet onbeforeactivate right after it returns bool.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onactivateEventHandler();


    /// <summary>
    /// A bool return changes how combining works. If several handlers are added to one delegate of
    /// this type, invoking it runs them in order and yields only the last handler's result. For
    /// example, handlers returning true and then false give false, and the first result is dropped.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onbeforeactivateEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onbeforecopyEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onbeforecutEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onbeforedeactivateEventHandler();


    /// <summary>
    /// onbeforeeditfocus is the only onbefore delegate in this block that returns void. A handler
    /// for it cannot hand back a value the way the onbeforeactivate, onbeforecopy, onbeforecut,
    /// onbeforedeactivate, onbeforepaste and onbeforeupdate handlers can.
    /// </summary>
    [ComVisible(false)]
    public delegate void HTMLElementEvents_onbeforeeditfocusEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onbeforepasteEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onbeforeupdateEventHandler();


    /// <summary>
    /// Click, double-click and context menu handlers all return bool. A lambda attached to them
    /// must return a value on every path, or it will not convert to this type.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onclickEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_oncontextmenuEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_oncontrolselectEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_oncopyEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_oncutEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_ondblclickEventHandler();


    /// <summary>
    /// ondrag, ondragenter, ondragover, ondragstart and ondrop share this no-argument bool
    /// signature. One method returning bool can be attached to all five, but not to ondragend or
    /// ondragleave, which return void.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_ondragEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_ondragenterEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_ondragoverEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_ondragstartEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_ondropEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onerrorupdateEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onhelpEventHandler();


    /// <summary>
    /// onkeypress is the only key event in this family that returns bool. onkeydown and onkeyup,
    /// declared earlier, are void.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onkeypressEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onmousewheelEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onmovestartEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onpasteEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onresizestartEventHandler();


    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onrowexitEventHandler();


    /// <summary>
    /// onselectstart closes the no-argument family. Its counterpart that also receives the event
    /// object follows in the next block.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents_onselectstartEventHandler();
}

namespace mshtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The namespace is reopened in a second block, so the using directive is repeated. A using
    /// inside a namespace block applies only to that block, and without it ComVisible, In,
    /// MarshalAs and UnmanagedType would not resolve here. This block holds the HTMLElementEvents2
    /// delegates that both receive the event object and return bool.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforepasteEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onbeforeupdateEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    /// <summary>
    /// A handler of this type gets the event object and also returns bool. A method can be attached
    /// only if it takes exactly one IHTMLEventObj parameter and returns bool.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onclickEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncontextmenuEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncontrolselectEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncopyEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_oncutEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondblclickEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragenterEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragoverEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondragstartEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    /// <summary>
    /// ondrop with the event object keeps the bool return of its no-argument counterpart. Both drop
    /// delegates therefore return a value, and they differ only in whether pEvtObj is passed.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_ondropEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onerrorupdateEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onhelpEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    /// <summary>
    /// As in the no-argument family, onkeypress returns bool here. Combining several handlers on
    /// one instance still yields only the last handler's result.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onkeypressEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onmousewheelEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onmovestartEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onpasteEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onresizestartEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onrowexitEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);


    /// <summary>
    /// This pairs with HTMLElementEvents_onselectstartEventHandler. Both return bool, but this one
    /// takes one parameter, so a method written for one does not fit the other.
    /// </summary>
    [ComVisible(false)]
    public delegate bool HTMLElementEvents2_onselectstartEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
}
