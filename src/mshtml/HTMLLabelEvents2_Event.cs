namespace mshtml
{
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onactivate--generated from IDL
	/// Called when object is activated.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onactivateEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onafterupdate--generated from IDL
	/// Called when the object finished updating data to the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onafterupdateEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onbeforeactivate--generated from IDL
	/// Called before object is about to be activated.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onbeforeactivateEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onbeforecopy--generated from IDL
	/// Called before selection is copied to the clipboard.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onbeforecopyEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onbeforecut--generated from IDL
	/// Called before selection is deleted from the document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onbeforecutEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onbeforedeactivate--generated from IDL
	/// Called before activeElement is changed from current object to another object in the parent document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onbeforedeactivateEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onbeforeeditfocus--generated from IDL
	/// Called before an object is editable.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onbeforeeditfocusEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onbeforepaste--generated from IDL
	/// Called before selection is pasted to the document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onbeforepasteEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onbeforeupdate--generated from IDL
	/// Called before the object saves its data to the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onbeforeupdateEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onblur--generated from IDL
	/// Called when control loses the input focus.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onblurEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.oncellchange--generated from IDL
	/// Called when data for the object has changed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_oncellchangeEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onclick--generated from IDL
	/// Called when the left mouse button is pressed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onclickEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.oncontextmenu--generated from IDL
	/// Called when the user right clicks the mouse button.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_oncontextmenuEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.oncontrolselect--generated from IDL
	/// Called when the user selects an object in design mode.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_oncontrolselectEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.oncopy--generated from IDL
	/// Called when the selection is copied.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_oncopyEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.oncut--generated from IDL
	/// Called when the selection is cut.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_oncutEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondataavailable--generated from IDL
	/// Called when new data from the underlying data source has arrived for the current record.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_ondataavailableEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondatasetchanged--generated from IDL
	/// Called when the underlying data-set has changed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_ondatasetchangedEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondatasetcomplete--generated from IDL
	/// Called when all data has arrived from the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_ondatasetcompleteEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondblclick--generated from IDL
	/// Called when the left mouse button is double-clicked.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_ondblclickEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondeactivate--generated from IDL
	/// Called when activeElement is changed from the current object to another object in the parent document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_ondeactivateEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondrag--generated from IDL
	/// Fires continuously while dragging is occurring on the source object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_ondragEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondragend--generated from IDL
	/// Fires on the source object when the user releases the mouse button at the close of a drag operation.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_ondragendEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondragenter--generated from IDL
	/// Fires on the target element when the drag target object or selected text first moves into the bounding box of a valid drop target.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_ondragenterEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondragleave--generated from IDL
	/// Fires on the current drop target when the drag target object or selected text moves out of the bounding box of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_ondragleaveEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondragover--generated from IDL
	/// Fires as the drag target object or selected text is dragged over a valid drop target.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_ondragoverEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondragstart--generated from IDL
	/// Fires on the source object when the user starts to drag a text selection or selected object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_ondragstartEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.ondrop--generated from IDL
	/// Fires on the target object when the mouse button is released during a drag-and-drop operation.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_ondropEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onerrorupdate--generated from IDL
	/// Called when the object detects that an error occurred while updating its data in the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onerrorupdateEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onfilterchange--generated from IDL
	/// Called when a visual filter has completed state change.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onfilterchangeEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onfocus--generated from IDL
	/// Called when control has received the input focus.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onfocusEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onfocusin--generated from IDL
	/// Fires before focus is given to the element. It enables script to be run that sets focus to other elements.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onfocusinEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onfocusout--generated from IDL
	/// Fires for the current element with focus immediately before moving focus to another element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onfocusoutEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onhelp--generated from IDL
	/// Called when user activates the browser's Help.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onhelpEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onkeydown--generated from IDL
	/// Called when user depresses a key.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onkeydownEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onkeypress--generated from IDL
	/// Called when user presses an alphanumeric key.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onkeypressEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onkeyup--generated from IDL
	/// Called when user releases a key.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onkeyupEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onlayoutcomplete--generated from IDL
	/// Called when a print or print-preview layout process is finished.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onlayoutcompleteEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onlosecapture--generated from IDL
	/// Called when the object loses mouse capture.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onlosecaptureEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmousedown--generated from IDL
	/// Called when user depresses the mouse button.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmousedownEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmouseenter--generated from IDL
	/// Called when pointer moves into the bounded area of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmouseenterEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmouseleave--generated from IDL
	/// Called when pointer moves outside the bounds of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmouseleaveEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmousemove--generated from IDL
	/// Called when user moves the mouse.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmousemoveEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmouseout--generated from IDL
	/// Called when pointer moves outside the bounds of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmouseoutEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmouseover--generated from IDL
	/// Called when pointer moves into the bounded area of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmouseoverEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmouseup--generated from IDL
	/// Called when user releases the mouse button.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmouseupEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmousewheel--generated from IDL
	/// Called when user scrolls the mouse wheel.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onmousewheelEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmove--generated from IDL
	/// Called when the object moves, after the object moved.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmoveEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmoveend--generated from IDL
	/// Called immediately after the object is moved.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onmoveendEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onmovestart--generated from IDL
	/// Called when the object is about to be moved.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onmovestartEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onpage--generated from IDL
	/// Called when object is laid out in print preview and for each page.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onpageEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onpaste--generated from IDL
	/// Called when selection is pasted to the document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onpasteEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onpropertychange--generated from IDL
	/// Called when a property of the element changes.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onpropertychangeEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onreadystatechange--generated from IDL
	/// Called when the ready state for the object has changed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onreadystatechangeEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onresize--generated from IDL
	/// Called when the size of the object is about to change.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onresizeEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onresizeend--generated from IDL
	/// Called immediately after sizing has finished.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onresizeendEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onresizestart--generated from IDL
	/// Called when the user is about to begin sizing the object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onresizestartEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onrowenter--generated from IDL
	/// Called when the row that the element is bound to is active and positioned to a valid row set, though not necessarily a record.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onrowenterEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onrowexit--generated from IDL
	/// Called when the current row that the element is bound to is about to become inactive.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onrowexitEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onrowsdelete--generated from IDL
	/// Called when one or more rows from the underlying recordset, previously displayed by the element, have been deleted by an external process.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onrowsdeleteEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onrowsinserted--generated from IDL
	/// Called when one or more rows are inserted into the underlying recordset previously displayed by the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onrowsinsertedEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onscroll--generated from IDL
	/// Called when user repositions the scroll box in the scroll bar.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents2_onscrollEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents2.onselectstart--generated from IDL
	/// Called when selection of the content of the object is starting.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents2_onselectstartEventHandler(
		[System.Runtime.InteropServices.In,
		 System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]IHTMLEventObj pEvtObj);
}
