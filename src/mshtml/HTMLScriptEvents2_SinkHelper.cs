/*
 * Relays script-element events from an event source to optional handlers, one delegate field per
 * event. The constructor starts with every handler slot empty, and each callback forwards its
 * IHTMLEventObj argument unchanged only when its slot has been assigned. Callbacks come in two
 * shapes: void callbacks do nothing when unhandled, and bool callbacks hand back the handler's
 * result or false when unhandled. Because the class is marked ClassInterfaceType.None, COM sees no
 * class interface for it, only the interfaces it explicitly implements.
 */
using System.Runtime.InteropServices;

namespace mshtml
{
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class HTMLScriptEvents2_SinkHelper
	{
		/// <summary>
		/// Leaves the helper with no handlers attached, so an event raised right after construction
		/// reaches no code and each bool callback reports false.
		/// </summary>
		internal HTMLScriptEvents2_SinkHelper()
		{
			// The cookie field is zeroed along with the handler slots so that a new helper holds
			// no value left from earlier use.
			m_dwCookie = 0;
			// Each delegate field below is set to null, and each callback method checks its own
			// field against null before invoking it.
			m_onerrorDelegate = null;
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
			// This is the last of the handler slots; a field added to this class needs its own
			// null assignment here and its own forwarding method below.
			m_onhelpDelegate = null;
		}

		#region ScriptSinkHelper implementation
		/// <summary>
		/// Void-shaped forwarder: with no handler it returns silently, so the source sees the event
		/// as handled without any effect.
		/// </summary>
		public void onerror(IHTMLEventObj param0)
		{
			// The null test stops an unassigned slot from throwing a NullReferenceException on
			// every event that nobody handles.
			if( m_onerrorDelegate != null )
			{
				// Exceptions thrown by the handler are not caught here and leave this method
				// unchanged.
				m_onerrorDelegate(param0);
			}
		}

		/// <summary>
		/// Bool-shaped forwarder: the result comes only from the handler, with false as the
		/// fallback.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj param0)
		{
			// False is the answer used when no handler is attached; it stays false unless the
			// branch below replaces it.
			bool	bRC = false;

			if( m_onmousewheelDelegate != null )
			{
				// If the field holds a multicast delegate, every attached handler runs in order
				// and only the last one's return value ends up in bRC.
				bRC = m_onmousewheelDelegate(param0);
			}
			// For example, no handler attached gives false, and a single handler returning true
			// gives true.
			return bRC;
		}

		public void onresizeend(IHTMLEventObj param0)
		{
			if( m_onresizeendDelegate != null )
			{
				m_onresizeendDelegate(param0);
			}
		}

		/// <summary>
		/// Resize and move callbacks are split: the start events return the handler's bool, while
		/// the end events and onmove are void.
		/// </summary>
		public bool onresizestart(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onresizestartDelegate != null )
			{
				bRC = m_onresizestartDelegate(param0);
			}
			return bRC;
		}

		public void onmoveend(IHTMLEventObj param0)
		{
			if( m_onmoveendDelegate != null )
			{
				m_onmoveendDelegate(param0);
			}
		}

		public bool onmovestart(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onmovestartDelegate != null )
			{
				bRC = m_onmovestartDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// Same shape as the other bool forwarders: an unhandled control selection yields false.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_oncontrolselectDelegate != null )
			{
				bRC = m_oncontrolselectDelegate(param0);
			}
			return bRC;
		}

		public void onmove(IHTMLEventObj param0)
		{
			if( m_onmoveDelegate != null )
			{
				m_onmoveDelegate(param0);
			}
		}

		public void onfocusout(IHTMLEventObj param0)
		{
			if( m_onfocusoutDelegate != null )
			{
				m_onfocusoutDelegate(param0);
			}
		}

		public void onfocusin(IHTMLEventObj param0)
		{
			if( m_onfocusinDelegate != null )
			{
				m_onfocusinDelegate(param0);
			}
		}

		/// <summary>
		/// The before-activate and before-deactivate callbacks return a bool, unlike onactivate and
		/// ondeactivate below, which are void.
		/// </summary>
		public bool onbeforeactivate(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onbeforeactivateDelegate != null )
			{
				bRC = m_onbeforeactivateDelegate(param0);
			}
			return bRC;
		}

		public bool onbeforedeactivate(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onbeforedeactivateDelegate != null )
			{
				bRC = m_onbeforedeactivateDelegate(param0);
			}
			return bRC;
		}

		public void ondeactivate(IHTMLEventObj param0)
		{
			if( m_ondeactivateDelegate != null )
			{
				m_ondeactivateDelegate(param0);
			}
		}

		public void onactivate(IHTMLEventObj param0)
		{
			if( m_onactivateDelegate != null )
			{
				m_onactivateDelegate(param0);
			}
		}

		public void onmouseleave(IHTMLEventObj param0)
		{
			if( m_onmouseleaveDelegate != null )
			{
				m_onmouseleaveDelegate(param0);
			}
		}

		public void onmouseenter(IHTMLEventObj param0)
		{
			if( m_onmouseenterDelegate != null )
			{
				m_onmouseenterDelegate(param0);
			}
		}

		public void onpage(IHTMLEventObj param0)
		{
			if( m_onpageDelegate != null )
			{
				m_onpageDelegate(param0);
			}
		}

		public void onlayoutcomplete(IHTMLEventObj param0)
		{
			if( m_onlayoutcompleteDelegate != null )
			{
				m_onlayoutcompleteDelegate(param0);
			}
		}

		public void onreadystatechange(IHTMLEventObj param0)
		{
			if( m_onreadystatechangeDelegate != null )
			{
				m_onreadystatechangeDelegate(param0);
			}
		}

		/// <summary>
		/// The row and cell change callbacks below are all void, so no handler result reaches the
		/// caller.
		/// </summary>
		public void oncellchange(IHTMLEventObj param0)
		{
			if( m_oncellchangeDelegate != null )
			{
				m_oncellchangeDelegate(param0);
			}
		}

		public void onrowsinserted(IHTMLEventObj param0)
		{
			if( m_onrowsinsertedDelegate != null )
			{
				m_onrowsinsertedDelegate(param0);
			}
		}

		public void onrowsdelete(IHTMLEventObj param0)
		{
			if( m_onrowsdeleteDelegate != null )
			{
				m_onrowsdeleteDelegate(param0);
			}
		}

		/// <summary>
		/// An unassigned context menu handler makes this return false, the same as a handler that
		/// explicitly returns false; the caller cannot tell the two apart.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_oncontextmenuDelegate != null )
			{
				bRC = m_oncontextmenuDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// Each clipboard callback, including its before variant, uses the bool shape.
		/// </summary>
		public bool onpaste(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onpasteDelegate != null )
			{
				bRC = m_onpasteDelegate(param0);
			}
			return bRC;
		}

		public bool onbeforepaste(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onbeforepasteDelegate != null )
			{
				bRC = m_onbeforepasteDelegate(param0);
			}
			return bRC;
		}

		public bool oncopy(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_oncopyDelegate != null )
			{
				bRC = m_oncopyDelegate(param0);
			}
			return bRC;
		}

		public bool onbeforecopy(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onbeforecopyDelegate != null )
			{
				bRC = m_onbeforecopyDelegate(param0);
			}
			return bRC;
		}

		public bool oncut(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_oncutDelegate != null )
			{
				bRC = m_oncutDelegate(param0);
			}
			return bRC;
		}

		public bool onbeforecut(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onbeforecutDelegate != null )
			{
				bRC = m_onbeforecutDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// Among the drag callbacks, ondrop, ondragover, ondragenter, ondrag and ondragstart return
		/// bool, while ondragleave and ondragend are void.
		/// </summary>
		public bool ondrop(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_ondropDelegate != null )
			{
				bRC = m_ondropDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// Void drag callback: nothing is reported back, whether or not a handler is attached.
		/// </summary>
		public void ondragleave(IHTMLEventObj param0)
		{
			if( m_ondragleaveDelegate != null )
			{
				m_ondragleaveDelegate(param0);
			}
		}

		public bool ondragover(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_ondragoverDelegate != null )
			{
				bRC = m_ondragoverDelegate(param0);
			}
			return bRC;
		}

		public bool ondragenter(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_ondragenterDelegate != null )
			{
				bRC = m_ondragenterDelegate(param0);
			}
			return bRC;
		}

		public void ondragend(IHTMLEventObj param0)
		{
			if( m_ondragendDelegate != null )
			{
				m_ondragendDelegate(param0);
			}
		}

		public bool ondrag(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_ondragDelegate != null )
			{
				bRC = m_ondragDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// The window-style callbacks from here through onlosecapture are void forwarders.
		/// </summary>
		public void onresize(IHTMLEventObj param0)
		{
			if( m_onresizeDelegate != null )
			{
				m_onresizeDelegate(param0);
			}
		}

		public void onblur(IHTMLEventObj param0)
		{
			if( m_onblurDelegate != null )
			{
				m_onblurDelegate(param0);
			}
		}

		public void onfocus(IHTMLEventObj param0)
		{
			if( m_onfocusDelegate != null )
			{
				m_onfocusDelegate(param0);
			}
		}

		public void onscroll(IHTMLEventObj param0)
		{
			if( m_onscrollDelegate != null )
			{
				m_onscrollDelegate(param0);
			}
		}

		public void onpropertychange(IHTMLEventObj param0)
		{
			if( m_onpropertychangeDelegate != null )
			{
				m_onpropertychangeDelegate(param0);
			}
		}

		public void onlosecapture(IHTMLEventObj param0)
		{
			if( m_onlosecaptureDelegate != null )
			{
				m_onlosecaptureDelegate(param0);
			}
		}

		/// <summary>
		/// The data callbacks that follow are void, except onrowexit, onerrorupdate and
		/// onbeforeupdate, which return the handler's bool.
		/// </summary>
		public void ondatasetcomplete(IHTMLEventObj param0)
		{
			if( m_ondatasetcompleteDelegate != null )
			{
				m_ondatasetcompleteDelegate(param0);
			}
		}

		public void ondataavailable(IHTMLEventObj param0)
		{
			if( m_ondataavailableDelegate != null )
			{
				m_ondataavailableDelegate(param0);
			}
		}

		public void ondatasetchanged(IHTMLEventObj param0)
		{
			if( m_ondatasetchangedDelegate != null )
			{
				m_ondatasetchangedDelegate(param0);
			}
		}

		public void onrowenter(IHTMLEventObj param0)
		{
			if( m_onrowenterDelegate != null )
			{
				m_onrowenterDelegate(param0);
			}
		}

		/// <summary>
		/// Paired with the void onrowenter above, but this one returns a result, false when
		/// unhandled.
		/// </summary>
		public bool onrowexit(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onrowexitDelegate != null )
			{
				bRC = m_onrowexitDelegate(param0);
			}
			return bRC;
		}

		public bool onerrorupdate(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onerrorupdateDelegate != null )
			{
				bRC = m_onerrorupdateDelegate(param0);
			}
			return bRC;
		}

		public void onafterupdate(IHTMLEventObj param0)
		{
			if( m_onafterupdateDelegate != null )
			{
				m_onafterupdateDelegate(param0);
			}
		}

		/// <summary>
		/// Same fallback rule: with no handler attached, a pending update gets false back.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onbeforeupdateDelegate != null )
			{
				bRC = m_onbeforeupdateDelegate(param0);
			}
			return bRC;
		}

		public bool ondragstart(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_ondragstartDelegate != null )
			{
				bRC = m_ondragstartDelegate(param0);
			}
			return bRC;
		}

		public void onfilterchange(IHTMLEventObj param0)
		{
			if( m_onfilterchangeDelegate != null )
			{
				m_onfilterchangeDelegate(param0);
			}
		}

		/// <summary>
		/// A null handler here returns false, as does a handler whose last invoked delegate returns
		/// false.
		/// </summary>
		public bool onselectstart(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onselectstartDelegate != null )
			{
				bRC = m_onselectstartDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// The mouse button, move and hover callbacks are void, unlike the click callbacks further
		/// down.
		/// </summary>
		public void onmouseup(IHTMLEventObj param0)
		{
			if( m_onmouseupDelegate != null )
			{
				m_onmouseupDelegate(param0);
			}
		}

		public void onmousedown(IHTMLEventObj param0)
		{
			if( m_onmousedownDelegate != null )
			{
				m_onmousedownDelegate(param0);
			}
		}

		public void onmousemove(IHTMLEventObj param0)
		{
			if( m_onmousemoveDelegate != null )
			{
				m_onmousemoveDelegate(param0);
			}
		}

		public void onmouseover(IHTMLEventObj param0)
		{
			if( m_onmouseoverDelegate != null )
			{
				m_onmouseoverDelegate(param0);
			}
		}

		public void onmouseout(IHTMLEventObj param0)
		{
			if( m_onmouseoutDelegate != null )
			{
				m_onmouseoutDelegate(param0);
			}
		}

		public void onkeyup(IHTMLEventObj param0)
		{
			if( m_onkeyupDelegate != null )
			{
				m_onkeyupDelegate(param0);
			}
		}

		/// <summary>
		/// Key up and key down are void, while onkeypress below returns the handler's bool.
		/// </summary>
		public void onkeydown(IHTMLEventObj param0)
		{
			if( m_onkeydownDelegate != null )
			{
				m_onkeydownDelegate(param0);
			}
		}

		public bool onkeypress(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onkeypressDelegate != null )
			{
				bRC = m_onkeypressDelegate(param0);
			}
			return bRC;
		}

		public bool ondblclick(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_ondblclickDelegate != null )
			{
				bRC = m_ondblclickDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// The click and double-click callbacks use the bool shape, so the value the handler
		/// returns is passed straight back to the caller.
		/// </summary>
		public bool onclick(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onclickDelegate != null )
			{
				bRC = m_onclickDelegate(param0);
			}
			return bRC;
		}

		/// <summary>
		/// Final bool forwarder, following the same null check and false default as the others.
		/// </summary>
		public bool onhelp(IHTMLEventObj param0)
		{
			bool	bRC = false;

			if( m_onhelpDelegate != null )
			{
				bRC = m_onhelpDelegate(param0);
			}
			return bRC;
		}
		#endregion
	}
}
