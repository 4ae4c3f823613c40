/*
 * Routes image element events that arrive through the HTMLImgEvents interface to delegate fields
 * of this class, with one field per event. Each callback reads its own field and invokes the
 * handler if one is attached. If no handler is attached, the call has no effect. Callbacks
 * declared to return bool pass the handler's result back to their caller, and they return false
 * when no handler is set. The constructor starts the object with each delegate field it lists set
 * to null and m_dwCookie at 0, so no handler runs until one is assigned to its field.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace mshtml
{
	/// <summary>
	/// Helper class that implements connection point callback interface.
	/// You may modify this class by adding event listeners or implementing 
	/// additional interfaces.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	sealed internal partial class HTMLImgEvents_SinkHelper : HTMLImgEvents
	{

		/// <summary>
		/// Each void callback, starting here, checks its field for null before calling it. An event
		/// with no handler attached returns quietly instead of throwing a NullReferenceException.
		/// </summary>
		public void onabort()
		{
			if (m_onabortDelegate != null)
			{
				// If the field holds a multicast delegate, every attached handler runs in turn, in
				// the order the handlers were combined.
				m_onabortDelegate();
			}
			return;

		}


		public void onerror()
		{
			if (m_onerrorDelegate != null)
			{
				m_onerrorDelegate();
			}
			return;

		}


		public void onload()
		{
			if (m_onloadDelegate != null)
			{
				m_onloadDelegate();
			}
			return;

		}


		public void onfocusout()
		{
			if (m_onfocusoutDelegate != null)
			{
				m_onfocusoutDelegate();
			}
			return;

		}


		public void onfocusin()
		{
			if (m_onfocusinDelegate != null)
			{
				m_onfocusinDelegate();
			}
			return;

		}


		public void ondeactivate()
		{
			if (m_ondeactivateDelegate != null)
			{
				m_ondeactivateDelegate();
			}
			return;

		}


		public void onactivate()
		{
			if (m_onactivateDelegate != null)
			{
				m_onactivateDelegate();
			}
			return;

		}


		/// <summary>
		/// The bool callbacks, starting here, hand the delegate's return value straight back to the
		/// event caller. For example, an unhandled wheel event yields false, and a handler that
		/// returns true yields true.
		/// </summary>
		public bool onmousewheel()
		{
			if (m_onmousewheelDelegate != null)
			{
				// For a multicast delegate, only the last handler's return value comes back, and
				// the results of earlier handlers are dropped.
				return m_onmousewheelDelegate();
			}
			// False is the fixed result whenever no handler is attached, so callers see the same
			// value as a handler that returns false.
			return false;

		}


		public void onmouseleave()
		{
			if (m_onmouseleaveDelegate != null)
			{
				m_onmouseleaveDelegate();
			}
			return;

		}


		public void onmouseenter()
		{
			if (m_onmouseenterDelegate != null)
			{
				m_onmouseenterDelegate();
			}
			return;

		}


		public void onresizeend()
		{
			if (m_onresizeendDelegate != null)
			{
				m_onresizeendDelegate();
			}
			return;

		}


		/// <summary>
		/// Unlike its partner onresizeend, which is void, this start event carries a bool result
		/// back to the caller.
		/// </summary>
		public bool onresizestart()
		{
			if (m_onresizestartDelegate != null)
			{
				return m_onresizestartDelegate();
			}
			return false;

		}


		public void onmoveend()
		{
			if (m_onmoveendDelegate != null)
			{
				m_onmoveendDelegate();
			}
			return;

		}


		/// <summary>
		/// The same split applies as for resizing: onmovestart returns the handler's bool, while
		/// onmove and onmoveend return nothing.
		/// </summary>
		public bool onmovestart()
		{
			if (m_onmovestartDelegate != null)
			{
				return m_onmovestartDelegate();
			}
			return false;

		}


		/// <summary>
		/// An unset oncontrolselect handler yields false, the same value as a handler that
		/// explicitly returns false.
		/// </summary>
		public bool oncontrolselect()
		{
			if (m_oncontrolselectDelegate != null)
			{
				return m_oncontrolselectDelegate();
			}
			return false;

		}


		public void onmove()
		{
			if (m_onmoveDelegate != null)
			{
				m_onmoveDelegate();
			}
			return;

		}


		/// <summary>
		/// The before-events here and in onbeforedeactivate return bool, while onactivate and
		/// ondeactivate are void, so only the before step can send a value back.
		/// </summary>
		public bool onbeforeactivate()
		{
			if (m_onbeforeactivateDelegate != null)
			{
				return m_onbeforeactivateDelegate();
			}
			return false;

		}


		public bool onbeforedeactivate()
		{
			if (m_onbeforedeactivateDelegate != null)
			{
				return m_onbeforedeactivateDelegate();
			}
			return false;

		}


		public void onpage()
		{
			if (m_onpageDelegate != null)
			{
				m_onpageDelegate();
			}
			return;

		}


		public void onlayoutcomplete()
		{
			if (m_onlayoutcompleteDelegate != null)
			{
				m_onlayoutcompleteDelegate();
			}
			return;

		}


		public void onbeforeeditfocus()
		{
			if (m_onbeforeeditfocusDelegate != null)
			{
				m_onbeforeeditfocusDelegate();
			}
			return;

		}


		public void onreadystatechange()
		{
			if (m_onreadystatechangeDelegate != null)
			{
				m_onreadystatechangeDelegate();
			}
			return;

		}


		public void oncellchange()
		{
			if (m_oncellchangeDelegate != null)
			{
				m_oncellchangeDelegate();
			}
			return;

		}


		public void onrowsinserted()
		{
			if (m_onrowsinsertedDelegate != null)
			{
				m_onrowsinsertedDelegate();
			}
			return;

		}


		public void onrowsdelete()
		{
			if (m_onrowsdeleteDelegate != null)
			{
				m_onrowsdeleteDelegate();
			}
			return;

		}


		/// <summary>
		/// Trace for oncontextmenu: with the field null the method returns false. If a handler is
		/// assigned that returns true, the method returns true.
		/// </summary>
		public bool oncontextmenu()
		{
			if (m_oncontextmenuDelegate != null)
			{
				return m_oncontextmenuDelegate();
			}
			return false;

		}


		public bool onpaste()
		{
			if (m_onpasteDelegate != null)
			{
				return m_onpasteDelegate();
			}
			return false;

		}


		/// <summary>
		/// The clipboard events (paste, copy and cut) and their before-variants all return the
		/// handler's bool, or false when no handler is attached.
		/// </summary>
		public bool onbeforepaste()
		{
			if (m_onbeforepasteDelegate != null)
			{
				return m_onbeforepasteDelegate();
			}
			return false;

		}


		public bool oncopy()
		{
			if (m_oncopyDelegate != null)
			{
				return m_oncopyDelegate();
			}
			return false;

		}


		public bool onbeforecopy()
		{
			if (m_onbeforecopyDelegate != null)
			{
				return m_onbeforecopyDelegate();
			}
			return false;

		}


		public bool oncut()
		{
			if (m_oncutDelegate != null)
			{
				return m_oncutDelegate();
			}
			return false;

		}


		public bool onbeforecut()
		{
			if (m_onbeforecutDelegate != null)
			{
				return m_onbeforecutDelegate();
			}
			return false;

		}


		/// <summary>
		/// Among the drag events, ondrop, ondragover, ondragenter and ondrag return bool, while
		/// ondragleave and ondragend are void and return nothing.
		/// </summary>
		public bool ondrop()
		{
			if (m_ondropDelegate != null)
			{
				return m_ondropDelegate();
			}
			return false;

		}


		public void ondragleave()
		{
			if (m_ondragleaveDelegate != null)
			{
				m_ondragleaveDelegate();
			}
			return;

		}


		public bool ondragover()
		{
			if (m_ondragoverDelegate != null)
			{
				return m_ondragoverDelegate();
			}
			return false;

		}


		public bool ondragenter()
		{
			if (m_ondragenterDelegate != null)
			{
				return m_ondragenterDelegate();
			}
			return false;

		}


		public void ondragend()
		{
			if (m_ondragendDelegate != null)
			{
				m_ondragendDelegate();
			}
			return;

		}


		public bool ondrag()
		{
			if (m_ondragDelegate != null)
			{
				return m_ondragDelegate();
			}
			return false;

		}


		/// <summary>
		/// onresize is void, whereas onresizestart returns a bool, so a handler assigned here
		/// cannot pass a value back.
		/// </summary>
		public void onresize()
		{
			if (m_onresizeDelegate != null)
			{
				m_onresizeDelegate();
			}
			return;

		}


		public void onblur()
		{
			if (m_onblurDelegate != null)
			{
				m_onblurDelegate();
			}
			return;

		}


		public void onfocus()
		{
			if (m_onfocusDelegate != null)
			{
				m_onfocusDelegate();
			}
			return;

		}


		public void onscroll()
		{
			if (m_onscrollDelegate != null)
			{
				m_onscrollDelegate();
			}
			return;

		}


		/// <summary>
		/// onpropertychange receives no arguments, so the handler is told only that the event
		/// happened, without any detail about which property changed.
		/// </summary>
		public void onpropertychange()
		{
			if (m_onpropertychangeDelegate != null)
			{
				m_onpropertychangeDelegate();
			}
			return;

		}


		public void onlosecapture()
		{
			if (m_onlosecaptureDelegate != null)
			{
				m_onlosecaptureDelegate();
			}
			return;

		}


		public void ondatasetcomplete()
		{
			if (m_ondatasetcompleteDelegate != null)
			{
				m_ondatasetcompleteDelegate();
			}
			return;

		}


		public void ondataavailable()
		{
			if (m_ondataavailableDelegate != null)
			{
				m_ondataavailableDelegate();
			}
			return;

		}


		public void ondatasetchanged()
		{
			if (m_ondatasetchangedDelegate != null)
			{
				m_ondatasetchangedDelegate();
			}
			return;

		}


		public void onrowenter()
		{
			if (m_onrowenterDelegate != null)
			{
				m_onrowenterDelegate();
			}
			return;

		}


		/// <summary>
		/// onrowexit returns the handler's bool, while the matching onrowenter is void.
		/// </summary>
		public bool onrowexit()
		{
			if (m_onrowexitDelegate != null)
			{
				return m_onrowexitDelegate();
			}
			return false;

		}


		/// <summary>
		/// onerrorupdate and onbeforeupdate return bool, while onafterupdate is void; only these
		/// two pass the handler's answer back.
		/// </summary>
		public bool onerrorupdate()
		{
			if (m_onerrorupdateDelegate != null)
			{
				return m_onerrorupdateDelegate();
			}
			return false;

		}


		public void onafterupdate()
		{
			if (m_onafterupdateDelegate != null)
			{
				m_onafterupdateDelegate();
			}
			return;

		}


		public bool onbeforeupdate()
		{
			if (m_onbeforeupdateDelegate != null)
			{
				return m_onbeforeupdateDelegate();
			}
			return false;

		}


		public bool ondragstart()
		{
			if (m_ondragstartDelegate != null)
			{
				return m_ondragstartDelegate();
			}
			return false;

		}


		public void onfilterchange()
		{
			if (m_onfilterchangeDelegate != null)
			{
				m_onfilterchangeDelegate();
			}
			return;

		}


		/// <summary>
		/// onselectstart returns the handler's result, which is false when no handler is attached.
		/// </summary>
		public bool onselectstart()
		{
			if (m_onselectstartDelegate != null)
			{
				return m_onselectstartDelegate();
			}
			return false;

		}


		public void onmouseup()
		{
			if (m_onmouseupDelegate != null)
			{
				m_onmouseupDelegate();
			}
			return;

		}


		public void onmousedown()
		{
			if (m_onmousedownDelegate != null)
			{
				m_onmousedownDelegate();
			}
			return;

		}


		public void onmousemove()
		{
			if (m_onmousemoveDelegate != null)
			{
				m_onmousemoveDelegate();
			}
			return;

		}


		public void onmouseover()
		{
			if (m_onmouseoverDelegate != null)
			{
				m_onmouseoverDelegate();
			}
			return;

		}


		public void onmouseout()
		{
			if (m_onmouseoutDelegate != null)
			{
				m_onmouseoutDelegate();
			}
			return;

		}


		public void onkeyup()
		{
			if (m_onkeyupDelegate != null)
			{
				m_onkeyupDelegate();
			}
			return;

		}


		public void onkeydown()
		{
			if (m_onkeydownDelegate != null)
			{
				m_onkeydownDelegate();
			}
			return;

		}


		/// <summary>
		/// Among the keyboard callbacks, only onkeypress returns a bool; onkeyup and onkeydown are
		/// void.
		/// </summary>
		public bool onkeypress()
		{
			if (m_onkeypressDelegate != null)
			{
				return m_onkeypressDelegate();
			}
			return false;

		}


		public bool ondblclick()
		{
			if (m_ondblclickDelegate != null)
			{
				return m_ondblclickDelegate();
			}
			return false;

		}


		/// <summary>
		/// onclick, ondblclick and onhelp return the handler's bool; onmouseup, onmousedown and the
		/// other mouse callbacks above are void.
		/// </summary>
		public bool onclick()
		{
			if (m_onclickDelegate != null)
			{
				return m_onclickDelegate();
			}
			return false;

		}


		public bool onhelp()
		{
			if (m_onhelpDelegate != null)
			{
				return m_onhelpDelegate();
			}
			return false;

		}

		/// <summary>
		/// Because the constructor is internal, only code in the same assembly can create this
		/// sink.
		/// </summary>
		internal HTMLImgEvents_SinkHelper()
		{
			// m_dwCookie starts at 0, and none of the event callbacks read it.
			m_dwCookie = 0;
			// With every listed delegate set to null, each callback starts in its no-handler
			// state: void callbacks return at once and bool callbacks return false until a handler
			// is assigned.
			m_onabortDelegate = null;
			m_onerrorDelegate = null;
			m_onloadDelegate = null;
			m_onfocusoutDelegate = null;
			m_onfocusinDelegate = null;
			m_ondeactivateDelegate = null;
			m_onactivateDelegate = null;
			m_onmousewheelDelegate = null;
			m_onmouseleaveDelegate = null;
			m_onmouseenterDelegate = null;
			m_onresizeendDelegate = null;
			m_onresizestartDelegate = null;
			m_onmoveendDelegate = null;
			m_onmovestartDelegate = null;
			m_oncontrolselectDelegate = null;
			m_onmoveDelegate = null;
			m_onbeforeactivateDelegate = null;
			m_onbeforedeactivateDelegate = null;
			m_onpageDelegate = null;
			m_onlayoutcompleteDelegate = null;
			m_onbeforeeditfocusDelegate = null;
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
			// This is the last assignment, so by the time construction ends every listed field is
			// null, from m_onabortDelegate through m_onhelpDelegate.
			m_onhelpDelegate = null;
		}

	}
}
