namespace mshtml
{
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onactivate--generated from IDL
	/// Called when object is activated.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onactivateEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onafterupdate--generated from IDL
	/// Called when the object finished updating data to the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onafterupdateEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onbeforeactivate--generated from IDL
	/// Called before object is about to be activated.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onbeforeactivateEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onbeforecopy--generated from IDL
	/// Called before selection is copied to the clipboard.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onbeforecopyEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onbeforecut--generated from IDL
	/// Called before selection is deleted from the document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onbeforecutEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onbeforedeactivate--generated from IDL
	/// Called before object is about to be deactivated.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onbeforedeactivateEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onbeforeeditfocus--generated from IDL
	/// Called before an object is editable.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onbeforeeditfocusEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onbeforepaste--generated from IDL
	/// Called before selection is pasted to the document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onbeforepasteEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onbeforeupdate--generated from IDL
	/// Called before the object saves its data to the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onbeforeupdateEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onblur--generated from IDL
	/// Called when control loses the input focus.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onblurEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.oncellchange--generated from IDL
	/// Called when data for the object has changed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_oncellchangeEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onclick--generated from IDL
	/// Called when the left mouse button is pressed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onclickEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.oncontextmenu--generated from IDL
	/// Called when the user right clicks the mouse button.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_oncontextmenuEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.oncontrolselect--generated from IDL
	/// Called when the user selects an object in design mode.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_oncontrolselectEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.oncopy--generated from IDL
	/// Called when the selection is copied.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_oncopyEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.oncut--generated from IDL
	/// Called when the selection is cut.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_oncutEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondataavailable--generated from IDL
	/// Called when new data from the underlying data source has arrived for the current record.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_ondataavailableEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondatasetchanged--generated from IDL
	/// Called when the underlying data-set has changed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_ondatasetchangedEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondatasetcomplete--generated from IDL
	/// Called when all data has arrived from the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_ondatasetcompleteEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondblclick--generated from IDL
	/// Called when the left mouse button is double-clicked.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_ondblclickEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondeactivate--generated from IDL
	/// Called when activeElement is changed from the current object to another object in the parent document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_ondeactivateEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondrag--generated from IDL
	/// Fires continuously while dragging is occurring on the source object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_ondragEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondragend--generated from IDL
	/// Fires on the source object when the user releases the mouse button at the close of a drag operation.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_ondragendEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondragenter--generated from IDL
	/// Fires on the target element when the drag target object or selected text first moves into the bounding box of a valid drop target.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_ondragenterEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondragleave--generated from IDL
	/// Fires on the current drop target when the drag target object or selected text moves out of the bounding box of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_ondragleaveEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondragover--generated from IDL
	/// Fires as the drag target object or selected text is dragged over a valid drop target.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_ondragoverEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondragstart--generated from IDL
	/// Fires on the source object when the user starts to drag a text selection or selected object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_ondragstartEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.ondrop--generated from IDL
	/// Fires on the target object when the mouse button is released during a drag-and-drop operation.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_ondropEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onerrorupdate--generated from IDL
	/// Called when the object detects that an error occurred while updating its data in the underlying data-source.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onerrorupdateEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onfilterchange--generated from IDL
	/// Called when a visual filter has completed state change.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onfilterchangeEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onfocus--generated from IDL
	/// Called when control has received the input focus.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onfocusEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onfocusin--generated from IDL
	/// Fires before focus is given to the element. It enables script to be run that sets focus to other elements.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onfocusinEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onfocusout--generated from IDL
	/// Fires for the current element with focus immediately before moving focus to another element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onfocusoutEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onhelp--generated from IDL
	/// Called when user activates the browser's Help.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onhelpEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onkeydown--generated from IDL
	/// Called when user depresses a key.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onkeydownEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onkeypress--generated from IDL
	/// Called when user presses an alphanumeric key.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onkeypressEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onkeyup--generated from IDL
	/// Called when user releases a key.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onkeyupEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onlayoutcomplete--generated from IDL
	/// Called when a print or print-preview layout process is finished.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onlayoutcompleteEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onlosecapture--generated from IDL
	/// Called when the object loses mouse capture.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onlosecaptureEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmousedown--generated from IDL
	/// Called when user depresses the mouse button.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmousedownEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmouseenter--generated from IDL
	/// Called when pointer moves into the bounded area of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmouseenterEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmouseleave--generated from IDL
	/// Called when pointer moves outside the bounds of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmouseleaveEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmousemove--generated from IDL
	/// Called when user moves the mouse.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmousemoveEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmouseout--generated from IDL
	/// Called when pointer moves outside the bounds of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmouseoutEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmouseover--generated from IDL
	/// Called when pointer moves into the bounded area of the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmouseoverEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmouseup--generated from IDL
	/// Called when user releases the mouse button.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmouseupEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmousewheel--generated from IDL
	/// Called when user scrolls the mouse wheel.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onmousewheelEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmove--generated from IDL
	/// Called when the object moves, after the object moved.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmoveEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmoveend--generated from IDL
	/// Called immediately after the object is moved.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onmoveendEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onmovestart--generated from IDL
	/// Called when the object is about to be moved.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onmovestartEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onpage--generated from IDL
	/// Called when object is laid out in print preview and for each page.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onpageEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onpaste--generated from IDL
	/// Called when selection is pasted to the document.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onpasteEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onpropertychange--generated from IDL
	/// Called when a property of the element changes.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onpropertychangeEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onreadystatechange--generated from IDL
	/// Called when the ready state for the object has changed.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onreadystatechangeEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onresize--generated from IDL
	/// Called when the size of the object is about to change.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onresizeEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onresizeend--generated from IDL
	/// Called immediately after sizing has finished.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onresizeendEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onresizestart--generated from IDL
	/// Called when the user is about to begin sizing the object.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onresizestartEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onrowenter--generated from IDL
	/// Called when the row that the element is bound to is active and positioned to a valid row set, though not necessarily a record.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onrowenterEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onrowexit--generated from IDL
	/// Called when the current row that the element is bound to is about to become inactive.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onrowexitEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onrowsdelete--generated from IDL
	/// Called when one or more rows from the underlying recordset, previously displayed by the element, have been deleted by an external process.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onrowsdeleteEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onrowsinserted--generated from IDL
	/// Called when one or more rows are inserted into the underlying recordset previously displayed by the element.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onrowsinsertedEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onscroll--generated from IDL
	/// Called when user repositions the scroll box in the scroll bar.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void HTMLLabelEvents_onscrollEventHandler();
		 
	/// <summary>
	/// Declaration for method interface HTMLLabelEvents.onselectstart--generated from IDL
	/// Called when selection of the content of the object is starting.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate bool HTMLLabelEvents_onselectstartEventHandler();
}
