namespace mshtml
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Aids in connections and disconnections to connection pointable COM object's events. This class cannot be inherited.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class HTMLControlElementEvents2_SinkHelper : HTMLControlElementEvents2
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HTMLControlElementEvents2_SinkHelper"/> class.
		/// </summary>
		internal HTMLControlElementEvents2_SinkHelper()
		{
			m_dwCookie = 0;
			m_onmousewheelDelegate = null;
			m_onresizeendDelegate = null;
			m_onresizestartDelegate = null;
			m_onmoveendDelegate = null;
			m_onmovestartDelegate = null;
			m_oncontrolselectDelegate = null;
			m_onmoveDelegate = null;
			m_onfocusoutDelegate = null;
			m_onfocusinDelegate = null;
			m_onbeforeactivateDelegate = null;
			m_onbeforedeactivateDelegate = null;
			m_ondeactivateDelegate = null;
			m_onactivateDelegate = null;
			m_onmouseleaveDelegate = null;
			m_onmouseenterDelegate = null;
			m_onpageDelegate = null;
			m_onlayoutcompleteDelegate = null;
			m_onreadystatechangeDelegate = null;
			m_oncellchangeDelegate = null;
			m_onrowsinsertedDelegate = null;
			m_onrowsdeleteDelegate = null;
			m_oncontextmenuDelegate = null;
			m_onpasteDelegate = null;
			m_onbeforepasteDelegate = null;
			m_oncopyDelegate = null;
			m_onbeforecopyDelegate = null;
			m_oncutDelegate = null;
			m_onbeforecutDelegate = null;
			m_ondropDelegate = null;
			m_ondragleaveDelegate = null;
			m_ondragoverDelegate = null;
			m_ondragenterDelegate = null;
			m_ondragendDelegate = null;
			m_ondragDelegate = null;
			m_onresizeDelegate = null;
			m_onblurDelegate = null;
			m_onfocusDelegate = null;
			m_onscrollDelegate = null;
			m_onpropertychangeDelegate = null;
			m_onlosecaptureDelegate = null;
			m_ondatasetcompleteDelegate = null;
			m_ondataavailableDelegate = null;
			m_ondatasetchangedDelegate = null;
			m_onrowenterDelegate = null;
			m_onrowexitDelegate = null;
			m_onerrorupdateDelegate = null;
			m_onafterupdateDelegate = null;
			m_onbeforeupdateDelegate = null;
			m_ondragstartDelegate = null;
			m_onfilterchangeDelegate = null;
			m_onselectstartDelegate = null;
			m_onmouseupDelegate = null;
			m_onmousedownDelegate = null;
			m_onmousemoveDelegate = null;
			m_onmouseoverDelegate = null;
			m_onmouseoutDelegate = null;
			m_onkeyupDelegate = null;
			m_onkeydownDelegate = null;
			m_onkeypressDelegate = null;
			m_ondblclickDelegate = null;
			m_onclickDelegate = null;
			m_onhelpDelegate = null;
		}

		#region HTMLControlElementEvents2 Members

		/// <summary>
		/// Occurs when the user rolls the mouse wheel over this object.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj param0)
		{
			return (m_onmousewheelDelegate != null) ? m_onmousewheelDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs on this object immediately after the user finishes resizing a selection handle of the object.
		/// </summary>
		public void onresizeend(IHTMLEventObj param0)
		{
			if (m_onresizeendDelegate != null)
			{
				m_onresizeendDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs on this object when the selection handles are moved over this object and the user resizes a selection handle of the object.
		/// </summary>
		public bool onresizestart(IHTMLEventObj param0)
		{
			return (m_onresizestartDelegate != null) ? m_onresizestartDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs on this object immediately after the user finishes moving this element across the gridline.
		/// </summary>
		public void onmoveend(IHTMLEventObj param0)
		{
			if (m_onmoveendDelegate != null)
			{
				m_onmoveendDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs on this object just at the moment the user grabs the grab handle of the movable area to move this element across the gridline.
		/// </summary>
		public bool onmovestart(IHTMLEventObj param0)
		{
			return (m_onmovestartDelegate != null) ? m_onmovestartDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the user is about to make a control selection of the object.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj param0)
		{
			return (m_oncontrolselectDelegate != null) ? m_oncontrolselectDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the user drops this object in a new location.
		/// </summary>
		public void onmove(IHTMLEventObj param0)
		{
			if (m_onmoveDelegate != null)
			{
				m_onmoveDelegate(param0);

				return;
			}
		}

		/// <summary>
		/// Occurs when, just prior to losing the input focus, the object loses the focus to another object.
		/// </summary>
		public void onfocusout(IHTMLEventObj param0)
		{
			if (m_onfocusoutDelegate != null)
			{
				m_onfocusoutDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs just before the object receives the input focus.
		/// </summary>
		public void onfocusin(IHTMLEventObj param0)
		{
			if (m_onfocusinDelegate != null)
			{
				m_onfocusinDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the object is about to become the active element, which is the element on the page that has the focus.
		/// </summary>
		public bool onbeforeactivate(IHTMLEventObj param0)
		{
			return (m_onbeforeactivateDelegate != null) ? m_onbeforeactivateDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the activeElement is about to change from the current object to another object.
		/// </summary>
		public bool onbeforedeactivate(IHTMLEventObj param0)
		{
			return (m_onbeforedeactivateDelegate != null) ? m_onbeforedeactivateDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the activeElement is changed from the current object to another object in the parent document.
		/// </summary>
		public void ondeactivate(IHTMLEventObj param0)
		{
			if (m_ondeactivateDelegate != null)
			{
				m_ondeactivateDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the object becomes the activeElement.
		/// </summary>
		public void onactivate(IHTMLEventObj param0)
		{
			if (m_onactivateDelegate != null)
			{
				m_onactivateDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the user moves the mouse pointer outside the boundaries of the object.
		/// </summary>
		public void onmouseleave(IHTMLEventObj param0)
		{
			if (m_onmouseleaveDelegate != null)
			{
				m_onmouseleaveDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the user moves the mouse pointer into the object.
		/// </summary>
		public void onmouseenter(IHTMLEventObj param0)
		{
			if (m_onmouseenterDelegate != null)
			{
				m_onmouseenterDelegate(param0);

				return;
			}
		}

		/// <summary>
		/// Fires when a page of the document is printed.
		/// </summary>
		public void onpage(IHTMLEventObj param0)
		{
			if (m_onpageDelegate != null)
			{
				m_onpageDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires on an object when the layout of its content is complete.
		/// </summary>
		public void onlayoutcomplete(IHTMLEventObj param0)
		{
			if (m_onlayoutcompleteDelegate != null)
			{
				m_onlayoutcompleteDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the state of the object has changed.
		/// </summary>
		public void onreadystatechange(IHTMLEventObj param0)
		{
			if (m_onreadystatechangeDelegate != null)
			{
				m_onreadystatechangeDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires for the data source object when the data in a data member has changed.
		/// </summary>
		public void oncellchange(IHTMLEventObj param0)
		{
			if (m_oncellchangeDelegate != null)
			{
				m_oncellchangeDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when new rows are inserted in a table area or data source recordset.
		/// </summary>
		public void onrowsinserted(IHTMLEventObj param0)
		{
			if (m_onrowsinsertedDelegate != null)
			{
				m_onrowsinsertedDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when rows in a table area or recordset are about to be deleted.
		/// </summary>
		public void onrowsdelete(IHTMLEventObj param0)
		{
			if (m_onrowsdeleteDelegate != null)
			{
				m_onrowsdeleteDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the user clicks the right mouse button in the client area, opening the context menu.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj param0)
		{
			return (m_oncontextmenuDelegate != null) ? m_oncontextmenuDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the user pastes data, transferred from the clipboard, into the document.
		/// </summary>
		public bool onpaste(IHTMLEventObj param0)
		{
			return (m_onpasteDelegate != null) ? m_onpasteDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs on the target object before the selection is pasted into it.
		/// </summary>
		public bool onbeforepaste(IHTMLEventObj param0)
		{
			return (m_onbeforepasteDelegate != null) ? m_onbeforepasteDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires on the source element when a selection is copied to the clipboard.
		/// </summary>
		public bool oncopy(IHTMLEventObj param0)
		{
			return (m_oncopyDelegate != null) ? m_oncopyDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires on the source object before the selection is copied to the clipboard.
		/// </summary>
		public bool onbeforecopy(IHTMLEventObj param0)
		{
			return (m_onbeforecopyDelegate != null) ? m_onbeforecopyDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires on the source element when the object or text selection is removed from the document and added to the system clipboard.
		/// </summary>
		public bool oncut(IHTMLEventObj param0)
		{
			return (m_oncutDelegate != null) ? m_oncutDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires on the source object before the selection is deleted from the document.
		/// </summary>
		public bool onbeforecut(IHTMLEventObj param0)
		{
			return (m_onbeforecutDelegate != null) ? m_onbeforecutDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs on the target object when the mouse button is released during a drag-and-drop operation.
		/// </summary>
		public bool ondrop(IHTMLEventObj param0)
		{
			return (m_ondropDelegate != null) ? m_ondropDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs on the target object when the mouse leaves the object while the user is dragging the object.
		/// </summary>
		public void ondragleave(IHTMLEventObj param0)
		{
			if (m_ondragleaveDelegate != null)
			{
				m_ondragleaveDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs on the target element continuously while dragging content over a valid drop target.
		/// </summary>
		public bool ondragover(IHTMLEventObj param0)
		{
			return (m_ondragoverDelegate != null) ? m_ondragoverDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the user first places the cursor over the object while dragging.
		/// </summary>
		public bool ondragenter(IHTMLEventObj param0)
		{
			return (m_ondragenterDelegate != null) ? m_ondragenterDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires on the source object when the user releases the mouse at the close of a drag operation.
		/// </summary>
		public void ondragend(IHTMLEventObj param0)
		{
			if (m_ondragendDelegate != null)
			{
				m_ondragendDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires on the source object continuously during a drag operation.
		/// </summary>
		public bool ondrag(IHTMLEventObj param0)
		{
			return (m_ondragDelegate != null) ? m_ondragDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires when the object is resized.
		/// </summary>
		public void onresize(IHTMLEventObj param0)
		{
			if (m_onresizeDelegate != null)
			{
				m_onresizeDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the object loses the input focus.
		/// </summary>
		public void onblur(IHTMLEventObj param0)
		{
			if (m_onblurDelegate != null)
			{
				m_onblurDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when an object receives the focus.
		/// </summary>
		public void onfocus(IHTMLEventObj param0)
		{
			if (m_onfocusDelegate != null)
			{
				m_onfocusDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the user repositions the scroll box in the scroll bar on the object.
		/// </summary>
		public void onscroll(IHTMLEventObj param0)
		{
			if (m_onscrollDelegate != null)
			{
				m_onscrollDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when a property of an object changes.
		/// </summary>
		public void onpropertychange(IHTMLEventObj param0)
		{
			if (m_onpropertychangeDelegate != null)
			{
				m_onpropertychangeDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Occurs when the element loses the mouse capture.
		/// </summary>
		public void onlosecapture(IHTMLEventObj param0)
		{
			if (m_onlosecaptureDelegate != null)
			{
				m_onlosecaptureDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires to indicate that all data is available from the data source object.
		/// </summary>
		public void ondatasetcomplete(IHTMLEventObj param0)
		{
			if (m_ondatasetcompleteDelegate != null)
			{
				m_ondatasetcompleteDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires periodically as data arrives from the data source object.
		/// </summary>
		public void ondataavailable(IHTMLEventObj param0)
		{
			if (m_ondataavailableDelegate != null)
			{
				m_ondataavailableDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires to indicate that the data set has changed in some manner.
		/// </summary>
		public void ondatasetchanged(IHTMLEventObj param0)
		{
			if (m_ondatasetchangedDelegate != null)
			{
				m_ondatasetchangedDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires for the current row as the row pointer moves.
		/// </summary>
		public void onrowenter(IHTMLEventObj param0)
		{
			if (m_onrowenterDelegate != null)
			{
				m_onrowenterDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires just before the data source control changes the current row.
		/// </summary>
		public bool onrowexit(IHTMLEventObj param0)
		{
			return (m_onrowexitDelegate != null) ? m_onrowexitDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires on a databound object when updating the associated data in the data source object is cancelled.
		/// </summary>
		public bool onerrorupdate(IHTMLEventObj param0)
		{
			return (m_onerrorupdateDelegate != null) ? m_onerrorupdateDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires on a databound object after successfully updating the associated data in the data source object.
		/// </summary>
		public void onafterupdate(IHTMLEventObj param0)
		{
			if (m_onafterupdateDelegate != null)
			{
				m_onafterupdateDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires on a databound object before updating the associated data in the data source object.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj param0)
		{
			return (m_onbeforeupdateDelegate != null) ? m_onbeforeupdateDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the user begins to drag a text selection or selected object.
		/// </summary>
		public bool ondragstart(IHTMLEventObj param0)
		{
			return (m_ondragstartDelegate != null) ? m_ondragstartDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires when a visual filter has completed state change or when a reveal filter has completed a transition.
		/// </summary>
		public void onfilterchange(IHTMLEventObj param0)
		{
			if (m_onfilterchangeDelegate != null)
			{
				m_onfilterchangeDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires at the beginning of a selection.
		/// </summary>
		public bool onselectstart(IHTMLEventObj param0)
		{
			return (m_onselectstartDelegate != null) ? m_onselectstartDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires when the user releases a mouse button while the mouse is over the object.
		/// </summary>
		public void onmouseup(IHTMLEventObj param0)
		{
			if (m_onmouseupDelegate != null)
			{
				m_onmouseupDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when the user clicks an object with either mouse button.
		/// </summary>
		public void onmousedown(IHTMLEventObj param0)
		{
			if (m_onmousedownDelegate != null)
			{
				m_onmousedownDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when the user moves the mouse.
		/// </summary>
		public void onmousemove(IHTMLEventObj param0)
		{
			if (m_onmousemoveDelegate != null)
			{
				m_onmousemoveDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when the user moves the mouse pointer into the object.
		/// </summary>
		public void onmouseover(IHTMLEventObj param0)
		{
			if (m_onmouseoverDelegate != null)
			{
				m_onmouseoverDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when the user moves the mouse pointer outside the boundaries of the object.
		/// </summary>
		public void onmouseout(IHTMLEventObj param0)
		{
			if (m_onmouseoutDelegate != null)
			{
				m_onmouseoutDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when the user releases a key.
		/// </summary>
		public void onkeyup(IHTMLEventObj param0)
		{
			if (m_onkeyupDelegate != null)
			{
				m_onkeyupDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when the user presses a key.
		/// </summary>
		public void onkeydown(IHTMLEventObj param0)
		{
			if (m_onkeydownDelegate != null)
			{
				m_onkeydownDelegate(param0);

				return;
			}
		}
		/// <summary>
		/// Fires when the user presses an alphanumeric key.
		/// </summary>
		public bool onkeypress(IHTMLEventObj param0)
		{
			return (m_onkeypressDelegate != null) ? m_onkeypressDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the user double-clicks the object.
		/// </summary>
		public bool ondblclick(IHTMLEventObj param0)
		{
			return (m_ondblclickDelegate != null) ? m_ondblclickDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Fires when the user clicks the object either with the left mouse button or with the keyboard.
		/// </summary>
		public bool onclick(IHTMLEventObj param0)
		{
			return (m_onclickDelegate != null) ? m_onclickDelegate(param0) : default(bool);
		}
		/// <summary>
		/// Occurs when the user presses the F1 key while the browser is the active window.
		/// </summary>
		public bool onhelp(IHTMLEventObj param0)
		{
			return (m_onhelpDelegate != null) ? m_onhelpDelegate(param0) : default(bool);
		}

		#endregion
	}
}
