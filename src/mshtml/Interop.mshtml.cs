using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;

namespace mshtml
{
    /// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onbeforedeactivate
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onbeforedeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onbeforepaste
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onbeforepasteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onbeforeupdate
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onbeforeupdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onblur
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onblurEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.oncellchange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_oncellchangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onchange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onchangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onclick
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onclickEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.oncontextmenu
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_oncontextmenuEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.oncontrolselect
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_oncontrolselectEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.oncopy
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_oncopyEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.oncut
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_oncutEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondataavailable
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_ondataavailableEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondatasetchanged
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_ondatasetchangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondatasetcomplete
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_ondatasetcompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondblclick
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_ondblclickEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondeactivate
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_ondeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondrag
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_ondragEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondragend
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_ondragendEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondragenter
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_ondragenterEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondragleave
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_ondragleaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondragover
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_ondragoverEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondragstart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_ondragstartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.ondrop
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_ondropEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onerrorupdate
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onerrorupdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onfilterchange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onfilterchangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onfocus
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onfocusEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onfocusin
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onfocusinEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onfocusout
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onfocusoutEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onhelp
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onhelpEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onkeydown
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onkeydownEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onkeypress
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onkeypressEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onkeyup
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onkeyupEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onlayoutcomplete
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onlayoutcompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onlosecapture
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onlosecaptureEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmousedown
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmousedownEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmouseenter
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmouseenterEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmouseleave
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmouseleaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmousemove
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmousemoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmouseout
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmouseoutEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmouseover
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmouseoverEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmouseup
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmouseupEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmousewheel
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onmousewheelEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmove
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmoveend
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onmoveendEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onmovestart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onmovestartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onpage
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onpageEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onpaste
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onpasteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onpropertychange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onpropertychangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onreadystatechange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onreadystatechangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onresize
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onresizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onresizeend
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onresizeendEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onresizestart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onresizestartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onrowenter
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onrowenterEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onrowexit
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onrowexitEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onrowsdelete
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onrowsdeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onrowsinserted
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onrowsinsertedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onscroll
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents2_onscrollEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents2.onselectstart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents2_onselectstartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj );
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onactivate
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onactivateEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onafterupdate
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onafterupdateEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onbeforeactivate
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onbeforeactivateEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onbeforecopy
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onbeforecopyEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onbeforecut
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onbeforecutEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onbeforedeactivate
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onbeforedeactivateEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onbeforeeditfocus
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onbeforeeditfocusEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onbeforepaste
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onbeforepasteEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onbeforeupdate
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onbeforeupdateEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onblur
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onblurEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.oncellchange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_oncellchangeEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onchange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onchangeEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onclick
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onclickEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.oncontextmenu
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_oncontextmenuEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.oncontrolselect
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_oncontrolselectEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.oncopy
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_oncopyEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.oncut
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_oncutEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondataavailable
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_ondataavailableEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondatasetchanged
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_ondatasetchangedEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondatasetcomplete
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_ondatasetcompleteEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondblclick
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_ondblclickEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondeactivate
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_ondeactivateEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondrag
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_ondragEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondragend
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_ondragendEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondragenter
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_ondragenterEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondragleave
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_ondragleaveEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondragover
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_ondragoverEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondragstart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_ondragstartEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.ondrop
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_ondropEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onerrorupdate
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onerrorupdateEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onfilterchange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onfilterchangeEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onfocus
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onfocusEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onfocusin
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onfocusinEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onfocusout
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onfocusoutEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onhelp
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onhelpEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onkeydown
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onkeydownEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onkeypress
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onkeypressEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onkeyup
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onkeyupEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onlayoutcomplete
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onlayoutcompleteEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onlosecapture
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onlosecaptureEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmousedown
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmousedownEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmouseenter
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmouseenterEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmouseleave
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmouseleaveEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmousemove
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmousemoveEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmouseout
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmouseoutEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmouseover
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmouseoverEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmouseup
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmouseupEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmousewheel
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onmousewheelEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmove
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmoveEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmoveend
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onmoveendEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onmovestart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onmovestartEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onpage
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onpageEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onpaste
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onpasteEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onpropertychange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onpropertychangeEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onreadystatechange
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onreadystatechangeEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onresize
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onresizeEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onresizeend
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onresizeendEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onresizestart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onresizestartEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onrowenter
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onrowenterEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onrowexit
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onrowexitEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onrowsdelete
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onrowsdeleteEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onrowsinserted
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onrowsinsertedEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onscroll
	/// </summary>
    [ComVisible(false)]
	public delegate void HTMLSelectElementEvents_onscrollEventHandler();
	/// <summary>
	/// Event handler delegate type for HTMLSelectElementEvents.onselectstart
	/// </summary>
    [ComVisible(false)]
	public delegate bool HTMLSelectElementEvents_onselectstartEventHandler();
}
