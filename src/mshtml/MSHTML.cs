/*
 * Describes, for managed code, an IDispatch-based COM interface whose methods each take one event
 * object and either return a bool or nothing, followed by delegate types whose signatures copy
 * some of those methods one for one. A COM caller reaches each method through IDispatch::Invoke
 * with a numeric dispatch identifier, so the DispId on a member decides which method runs, not its
 * name or position. A managed class that implements the interface receives those calls. The
 * delegates describe handlers with the same parameter and return type, so a value returned by a
 * bool handler can be passed back as the call's result. Warning 1591 about missing XML
 * documentation is disabled at the start of the namespace body and restored before it closes.
 */
namespace mshtml
{
    #pragma warning disable 1591

    /// <summary>
    /// ComImport says the interface is defined by COM, so it has no managed implementation of its
    /// own. The Guid is the identity the runtime uses when the COM side asks for this interface,
    /// and changing it makes this a different interface to COM. InterfaceIsIDispatch routes every
    /// call through IDispatch::Invoke, and TypeLibType records the type-library flags FHidden and
    /// FDispatchable. All 62 members carry distinct DispIds, which Invoke needs so that each number
    /// maps to exactly one method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.Guid("3050F610-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface HTMLAnchorEvents2
    {
        /// <summary>
        /// Every member repeats the same attribute pattern. DispId is the number the caller passes
        /// to Invoke. PreserveSig asks the runtime to use the signature as written instead of
        /// rewriting it around an HRESULT, and InternalCall marks a method with no managed body.
        /// The single parameter is [In], so it flows only from caller to callee, and MarshalAs
        /// Interface means it arrives as a COM interface pointer, seen here as IHTMLEventObj. A
        /// bool return sends the implementer's answer back as the invocation's result; a void
        /// return sends none.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onhelp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// An Invoke carrying DispId -600 lands here and nowhere else. Renaming the method would
        /// not change that, but editing the number would make calls carrying -600 miss it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-600)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onclick([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Like onclick, this returns bool. The two differ only in their DispId, -601 against -600,
        /// which is all Invoke uses to tell them apart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-601)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ondblclick([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// DispId -603 is declared before -602 on onkeydown below. That order is harmless because
        /// lookup is by number, but swapping the two numbers would deliver each call to the other
        /// method.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-603)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onkeypress([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Returns void, unlike onkeypress just above, so an Invoke that reaches this method yields
        /// no result value for the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-602)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onkeydown([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// With -602 and -603 this forms a run of three adjacent ids that is split across return
        /// types: only -603 returns a value, while -602 and -604 return nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-604)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onkeyup([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Large negative ids such as -2147418103 still fit the Int32 that DispIdAttribute takes.
        /// Invoke compares them exactly, so a single changed digit detaches the method from its
        /// calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmouseout([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// -2147418104 is one below onmouseout's id. For Invoke, adjacent ids carry no ordering
        /// meaning, only identity.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418104)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmouseover([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// The ids -606, -605 and -607 appear here out of numeric order. As with -603 and -602
        /// above, only the number itself matters for dispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-606)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmousemove([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-605)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmousedown([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-607)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmouseup([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Returns bool, so the implementer's answer travels back to the caller through Invoke, the
        /// same path onclick uses.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onselectstart([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Returns void. An implementation that computes a result here has no way to hand it back,
        /// since the signature carries none.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418095)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onfilterchange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Returns bool, while ondragend further down returns void. Within the start/end,
        /// before/after and enter/leave pairs in this interface, the opening member returns bool
        /// and the closing one returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ondragstart([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Pairs with onafterupdate below: -2147418108 returns bool and -2147418107 returns void,
        /// matching the opening/closing split noted at ondragstart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418108)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onbeforeupdate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418107)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onafterupdate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Returns bool although it sits among void members. Each member's return type is fixed
        /// individually and cannot be inferred from its neighbours.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418099)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onerrorupdate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// onrowexit returns bool, while onrowenter, one id higher at -2147418105, returns void.
        /// Changing either return type breaks the match with a handler written for it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418106)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onrowexit([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418105)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onrowenter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// The ids -2147418098, -2147418097 and -2147418096 run consecutively across these void
        /// members, but Invoke would accept them in any declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418098)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ondatasetchanged([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418097)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ondataavailable([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418096)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ondatasetcomplete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418094)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onlosecapture([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418093)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onpropertychange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Positive ids such as 1014 sit alongside the negative ones. Invoke treats the sign as
        /// part of the number, so 1014 and -1014 would be different members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1014)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onscroll([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// onfocus (-2147418111) and onblur (-2147418112) are declared in the reverse of their
        /// numeric order, again without effect on dispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418111)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onfocus([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418112)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onblur([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1016)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onresize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Returns bool, as do ondragenter, ondragover and ondrop below, while ondragend and
        /// ondragleave return void.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418092)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ondrag([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418091)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ondragend([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418090)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ondragenter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ondragover([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418088)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ondragleave([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418087)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ondrop([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// The cut, copy and paste members alternate their ids: onbeforecut -2147418083, oncut
        /// -2147418086, onbeforecopy -2147418082, oncopy -2147418085. All six of these, through
        /// onpaste, return bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418083)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onbeforecut([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418086)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool oncut([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418082)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onbeforecopy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418085)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool oncopy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418081)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onbeforepaste([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418084)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onpaste([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// 1023 is a positive id like those of onscroll and onresize, and unlike those two, this
        /// member returns bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1023)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool oncontextmenu([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// These three void members have consecutive ids from -2147418080 to -2147418078, and none
        /// of them can report a result back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147418080)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onrowsdelete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418079)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onrowsinserted([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(-2147418078)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void oncellchange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// -609 belongs to the small negative group with onclick's -600 rather than the -21474180xx
        /// group. Invoke matches both groups the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-609)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onreadystatechange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// 1030 and 1031 start a positive run that reaches 1049, with gaps at 1032, 1037 and 1046
        /// and with entries declared out of order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1030)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onlayoutcomplete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1031)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onpage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// In the declarations, 1042 through 1045 follow 1031 directly and skip the ids declared
        /// later, so declaration order here need not follow id order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1042)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmouseenter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1043)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmouseleave([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1044)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onactivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1045)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ondeactivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Returns bool, while ondeactivate just above returns void. onbeforeactivate at 1047
        /// likewise returns bool against onactivate's void at 1044.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1034)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onbeforedeactivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1047)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onbeforeactivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// 1048 and 1049 are the highest ids in this interface, and both members return void.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1048)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onfocusin([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1049)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onfocusout([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1035)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmove([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// oncontrolselect (1036) and onmovestart (1038) return bool, while onmove (1035) and
        /// onmoveend (1039) do not.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1036)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool oncontrolselect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1038)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onmovestart([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1039)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onmoveend([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// onresizestart (1040) returns bool and onresizeend (1041) returns void, the same
        /// opening/closing split as the drag and update pairs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1040)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onresizestart([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        [System.Runtime.InteropServices.DispId(1041)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onresizeend([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
        /// <summary>
        /// Declared last although its id 1033 is lower than most of the positive ids above;
        /// dispatch ignores this placement.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1033)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool onmousewheel([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of what COM sees, so they serve only as managed
    /// handler types. Each one mirrors one interface method exactly, with the same [In],
    /// interface-marshaled IHTMLEventObj parameter and the same return type. For example,
    /// onactivate is void in the interface, so its delegate here is void too.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onactivateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Void, as onafterupdate is in the interface, whereas onbeforeupdate's method returns bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void HTMLAnchorEvents2_onafterupdateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Returns bool because onbeforeactivate returns bool. The handler's answer is the value that a
    /// bool-returning interface method can pass back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforeactivateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Returns bool, matching onbeforecopy. The delegates are in alphabetical order of event name,
    /// unlike the interface, so their position here says nothing about DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforecopyEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Returns bool, matching onbeforecut. Its parameter repeats the In and MarshalAs(Interface)
    /// attributes, so the delegate describes the event object exactly as the interface method does.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforecutEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Returns bool, matching onbeforedeactivate at DispId 1034. Pairing that method with a void
    /// delegate would drop the value the method returns.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate bool HTMLAnchorEvents2_onbeforedeactivateEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    #pragma warning restore 1591
}
