/*
 * Relays MSHTML style-element events to managed delegates. Each public method takes the
 * IHTMLEventObj it is handed and, if the delegate field with the same event name is set, calls
 * that delegate with the object unchanged. Methods declared as bool pass back the delegate's
 * result and return false when no delegate is attached; void methods drop an unhandled event. The
 * internal constructor leaves every delegate field null and the cookie at 0, so a new instance
 * dispatches nothing until code in the same assembly assigns the fields. The fields are the only
 * state, and each method reads only its own field.
 */
using System.Runtime.InteropServices;
namespace mshtml
{
	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating an automatic class interface, so
	/// COM callers reach these methods only through interfaces the class exposes, not through a
	/// dispatch interface built from its public members.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class HTMLStyleElementEvents2_SinkHelper
	{
		/// <summary>
		/// Passes the event object to m_onerrorDelegate when one is attached. With no delegate
		/// attached, the call returns at once and nothing observes the event.
		/// </summary>
		public void onerror(IHTMLEventObj eventObj)
		{
			// The null test comes before the call because invoking a null delegate throws
			// NullReferenceException. Without it, an event that fires before any handler is
			// assigned would raise an exception back to the caller instead of being ignored.
			if (m_onerrorDelegate == null)
			{
				return;
			}
			m_onerrorDelegate(eventObj);
		}

		/// <summary>
		/// Same guard-then-forward shape as onerror. Only the delegate field differs.
		/// </summary>
		public void onload(IHTMLEventObj eventObj)
		{
			if (m_onloadDelegate == null)
			{
				return;
			}
			m_onloadDelegate(eventObj);
		}

		/// <summary>
		/// The first of the bool methods. With no handler it returns false. With a handler that
		/// returns true it returns true, because the delegate's value is returned unaltered.
		/// </summary>
		public bool onmousewheel(IHTMLEventObj eventObj)
		{
			if (m_onmousewheelDelegate == null)
			{
				// False is the fixed answer for an unhandled event. Callers therefore cannot tell
				// "no handler" apart from "handler returned false".
				return false;
			}
			// If the field holds a multicast delegate, C# invokes every target in order and this
			// returns only the last target's bool.
			return m_onmousewheelDelegate(eventObj);
		}

		/// <summary>
		/// Void, unlike its start counterpart onresizestart, which returns a bool. An end
		/// notification gives the handler no value to pass back.
		/// </summary>
		public void onresizeend(IHTMLEventObj eventObj)
		{
			if (m_onresizeendDelegate == null)
			{
				return;
			}
			m_onresizeendDelegate(eventObj);
		}

		/// <summary>
		/// Returns the handler's verdict for the start of a resize, or false when nothing is
		/// attached.
		/// </summary>
		public bool onresizestart(IHTMLEventObj eventObj)
		{
			if (m_onresizestartDelegate == null)
			{
				return false;
			}
			return m_onresizestartDelegate(eventObj);
		}

		/// <summary>
		/// Void like onmove below; only the start event in this group, onmovestart, has a return
		/// value.
		/// </summary>
		public void onmoveend(IHTMLEventObj eventObj)
		{
			if (m_onmoveendDelegate == null)
			{
				return;
			}
			m_onmoveendDelegate(eventObj);
		}

		public bool onmovestart(IHTMLEventObj eventObj)
		{
			if (m_onmovestartDelegate == null)
			{
				return false;
			}
			return m_onmovestartDelegate(eventObj);
		}

		/// <summary>
		/// Bool-returning: the handler's result is handed back to the caller, with false as the
		/// fallback.
		/// </summary>
		public bool oncontrolselect(IHTMLEventObj eventObj)
		{
			if (m_oncontrolselectDelegate == null)
			{
				return false;
			}
			return m_oncontrolselectDelegate(eventObj);
		}

		public void onmove(IHTMLEventObj eventObj)
		{
			if (m_onmoveDelegate == null)
			{
				return;
			}
			m_onmoveDelegate(eventObj);
		}

		public void onfocusout(IHTMLEventObj eventObj)
		{
			if (m_onfocusoutDelegate == null)
			{
				return;
			}
			m_onfocusoutDelegate(eventObj);
		}

		public void onfocusin(IHTMLEventObj eventObj)
		{
			if (m_onfocusinDelegate == null)
			{
				return;
			}
			m_onfocusinDelegate(eventObj);
		}

		/// <summary>
		/// The "before" activation events return the handler's bool; onactivate and ondeactivate
		/// below are void.
		/// </summary>
		public bool onbeforeactivate(IHTMLEventObj eventObj)
		{
			if (m_onbeforeactivateDelegate == null)
			{
				return false;
			}
			return m_onbeforeactivateDelegate(eventObj);
		}

		public bool onbeforedeactivate(IHTMLEventObj eventObj)
		{
			if (m_onbeforedeactivateDelegate == null)
			{
				return false;
			}
			return m_onbeforedeactivateDelegate(eventObj);
		}

		public void ondeactivate(IHTMLEventObj eventObj)
		{
			if (m_ondeactivateDelegate == null)
			{
				return;
			}
			m_ondeactivateDelegate(eventObj);
		}

		public void onactivate(IHTMLEventObj eventObj)
		{
			if (m_onactivateDelegate == null)
			{
				return;
			}
			m_onactivateDelegate(eventObj);
		}

		/// <summary>
		/// Mouse enter and leave are both void, so any handler return value is impossible by the
		/// delegate shape.
		/// </summary>
		public void onmouseleave(IHTMLEventObj eventObj)
		{
			if (m_onmouseleaveDelegate == null)
			{
				return;
			}
			m_onmouseleaveDelegate(eventObj);
		}

		public void onmouseenter(IHTMLEventObj eventObj)
		{
			if (m_onmouseenterDelegate == null)
			{
				return;
			}
			m_onmouseenterDelegate(eventObj);
		}

		/// <summary>
		/// Plain notification with no return value; dropped when no handler is set.
		/// </summary>
		public void onpage(IHTMLEventObj eventObj)
		{
			if (m_onpageDelegate == null)
			{
				return;
			}
			m_onpageDelegate(eventObj);
		}

		public void onlayoutcomplete(IHTMLEventObj eventObj)
		{
			if (m_onlayoutcompleteDelegate == null)
			{
				return;
			}
			m_onlayoutcompleteDelegate(eventObj);
		}

		public void onreadystatechange(IHTMLEventObj eventObj)
		{
			if (m_onreadystatechangeDelegate == null)
			{
				return;
			}
			m_onreadystatechangeDelegate(eventObj);
		}

		/// <summary>
		/// The row and cell change notifications in this group are all void.
		/// </summary>
		public void oncellchange(IHTMLEventObj eventObj)
		{
			if (m_oncellchangeDelegate == null)
			{
				return;
			}
			m_oncellchangeDelegate(eventObj);
		}

		public void onrowsinserted(IHTMLEventObj eventObj)
		{
			if (m_onrowsinsertedDelegate == null)
			{
				return;
			}
			m_onrowsinsertedDelegate(eventObj);
		}

		public void onrowsdelete(IHTMLEventObj eventObj)
		{
			if (m_onrowsdeleteDelegate == null)
			{
				return;
			}
			m_onrowsdeleteDelegate(eventObj);
		}

		/// <summary>
		/// Bool-returning; false when no delegate is assigned.
		/// </summary>
		public bool oncontextmenu(IHTMLEventObj eventObj)
		{
			if (m_oncontextmenuDelegate == null)
			{
				return false;
			}
			return m_oncontextmenuDelegate(eventObj);
		}

		/// <summary>
		/// The clipboard events (paste, copy, cut and each "before" variant) all return the
		/// handler's bool, defaulting to false.
		/// </summary>
		public bool onpaste(IHTMLEventObj eventObj)
		{
			if (m_onpasteDelegate == null)
			{
				return false;
			}
			return m_onpasteDelegate(eventObj);
		}

		public bool onbeforepaste(IHTMLEventObj eventObj)
		{
			if (m_onbeforepasteDelegate == null)
			{
				return false;
			}
			return m_onbeforepasteDelegate(eventObj);
		}

		public bool oncopy(IHTMLEventObj eventObj)
		{
			if (m_oncopyDelegate == null)
			{
				return false;
			}
			return m_oncopyDelegate(eventObj);
		}

		public bool onbeforecopy(IHTMLEventObj eventObj)
		{
			if (m_onbeforecopyDelegate == null)
			{
				return false;
			}
			return m_onbeforecopyDelegate(eventObj);
		}

		public bool oncut(IHTMLEventObj eventObj)
		{
			if (m_oncutDelegate == null)
			{
				return false;
			}
			return m_oncutDelegate(eventObj);
		}

		public bool onbeforecut(IHTMLEventObj eventObj)
		{
			if (m_onbeforecutDelegate == null)
			{
				return false;
			}
			return m_onbeforecutDelegate(eventObj);
		}

		/// <summary>
		/// Among the drag events, drop, dragover, dragenter, drag and dragstart return a bool,
		/// while dragleave and dragend are void.
		/// </summary>
		public bool ondrop(IHTMLEventObj eventObj)
		{
			if (m_ondropDelegate == null)
			{
				return false;
			}
			return m_ondropDelegate(eventObj);
		}

		/// <summary>
		/// Void; no result is available to the caller even when a handler runs.
		/// </summary>
		public void ondragleave(IHTMLEventObj eventObj)
		{
			if (m_ondragleaveDelegate == null)
			{
				return;
			}
			m_ondragleaveDelegate(eventObj);
		}

		public bool ondragover(IHTMLEventObj eventObj)
		{
			if (m_ondragoverDelegate == null)
			{
				return false;
			}
			return m_ondragoverDelegate(eventObj);
		}

		public bool ondragenter(IHTMLEventObj eventObj)
		{
			if (m_ondragenterDelegate == null)
			{
				return false;
			}
			return m_ondragenterDelegate(eventObj);
		}

		public void ondragend(IHTMLEventObj eventObj)
		{
			if (m_ondragendDelegate == null)
			{
				return;
			}
			m_ondragendDelegate(eventObj);
		}

		public bool ondrag(IHTMLEventObj eventObj)
		{
			if (m_ondragDelegate == null)
			{
				return false;
			}
			return m_ondragDelegate(eventObj);
		}

		/// <summary>
		/// Resize, blur, focus and scroll below are all void notifications.
		/// </summary>
		public void onresize(IHTMLEventObj eventObj)
		{
			if (m_onresizeDelegate == null)
			{
				return;
			}
			m_onresizeDelegate(eventObj);
		}

		public void onblur(IHTMLEventObj eventObj)
		{
			if (m_onblurDelegate == null)
			{
				return;
			}
			m_onblurDelegate(eventObj);
		}

		public void onfocus(IHTMLEventObj eventObj)
		{
			if (m_onfocusDelegate == null)
			{
				return;
			}
			m_onfocusDelegate(eventObj);
		}

		public void onscroll(IHTMLEventObj eventObj)
		{
			if (m_onscrollDelegate == null)
			{
				return;
			}
			m_onscrollDelegate(eventObj);
		}

		/// <summary>
		/// Fires the property-change delegate if set; otherwise the event is ignored.
		/// </summary>
		public void onpropertychange(IHTMLEventObj eventObj)
		{
			if (m_onpropertychangeDelegate == null)
			{
				return;
			}
			m_onpropertychangeDelegate(eventObj);
		}

		public void onlosecapture(IHTMLEventObj eventObj)
		{
			if (m_onlosecaptureDelegate == null)
			{
				return;
			}
			m_onlosecaptureDelegate(eventObj);
		}

		/// <summary>
		/// The dataset notifications here are void, while onrowexit, onerrorupdate and
		/// onbeforeupdate further down return a bool.
		/// </summary>
		public void ondatasetcomplete(IHTMLEventObj eventObj)
		{
			if (m_ondatasetcompleteDelegate == null)
			{
				return;
			}
			m_ondatasetcompleteDelegate(eventObj);
		}

		public void ondataavailable(IHTMLEventObj eventObj)
		{
			if (m_ondataavailableDelegate == null)
			{
				return;
			}
			m_ondataavailableDelegate(eventObj);
		}

		public void ondatasetchanged(IHTMLEventObj eventObj)
		{
			if (m_ondatasetchangedDelegate == null)
			{
				return;
			}
			m_ondatasetchangedDelegate(eventObj);
		}

		public void onrowenter(IHTMLEventObj eventObj)
		{
			if (m_onrowenterDelegate == null)
			{
				return;
			}
			m_onrowenterDelegate(eventObj);
		}

		/// <summary>
		/// Returns the handler's bool for a row exit, or false when none is attached.
		/// </summary>
		public bool onrowexit(IHTMLEventObj eventObj)
		{
			if (m_onrowexitDelegate == null)
			{
				return false;
			}
			return m_onrowexitDelegate(eventObj);
		}

		public bool onerrorupdate(IHTMLEventObj eventObj)
		{
			if (m_onerrorupdateDelegate == null)
			{
				return false;
			}
			return m_onerrorupdateDelegate(eventObj);
		}

		public void onafterupdate(IHTMLEventObj eventObj)
		{
			if (m_onafterupdateDelegate == null)
			{
				return;
			}
			m_onafterupdateDelegate(eventObj);
		}

		/// <summary>
		/// Bool-returning counterpart of the void onafterupdate above.
		/// </summary>
		public bool onbeforeupdate(IHTMLEventObj eventObj)
		{
			if (m_onbeforeupdateDelegate == null)
			{
				return false;
			}
			return m_onbeforeupdateDelegate(eventObj);
		}

		public bool ondragstart(IHTMLEventObj eventObj)
		{
			if (m_ondragstartDelegate == null)
			{
				return false;
			}
			return m_ondragstartDelegate(eventObj);
		}

		public void onfilterchange(IHTMLEventObj eventObj)
		{
			if (m_onfilterchangeDelegate == null)
			{
				return;
			}
			m_onfilterchangeDelegate(eventObj);
		}

		/// <summary>
		/// Returns the handler's bool; false when no handler is assigned.
		/// </summary>
		public bool onselectstart(IHTMLEventObj eventObj)
		{
			if (m_onselectstartDelegate == null)
			{
				return false;
			}
			return m_onselectstartDelegate(eventObj);
		}

		/// <summary>
		/// Mouse button, movement and hover events are all void.
		/// </summary>
		public void onmouseup(IHTMLEventObj eventObj)
		{
			if (m_onmouseupDelegate == null)
			{
				return;
			}
			m_onmouseupDelegate(eventObj);
		}

		public void onmousedown(IHTMLEventObj eventObj)
		{
			if (m_onmousedownDelegate == null)
			{
				return;
			}
			m_onmousedownDelegate(eventObj);
		}

		public void onmousemove(IHTMLEventObj eventObj)
		{
			if (m_onmousemoveDelegate == null)
			{
				return;
			}
			m_onmousemoveDelegate(eventObj);
		}

		public void onmouseover(IHTMLEventObj eventObj)
		{
			if (m_onmouseoverDelegate == null)
			{
				return;
			}
			m_onmouseoverDelegate(eventObj);
		}

		public void onmouseout(IHTMLEventObj eventObj)
		{
			if (m_onmouseoutDelegate == null)
			{
				return;
			}
			m_onmouseoutDelegate(eventObj);
		}

		/// <summary>
		/// Key up and down are void; onkeypress below is the one key event that returns a bool.
		/// </summary>
		public void onkeyup(IHTMLEventObj eventObj)
		{
			if (m_onkeyupDelegate == null)
			{
				return;
			}
			m_onkeyupDelegate(eventObj);
		}

		public void onkeydown(IHTMLEventObj eventObj)
		{
			if (m_onkeydownDelegate == null)
			{
				return;
			}
			m_onkeydownDelegate(eventObj);
		}

		public bool onkeypress(IHTMLEventObj eventObj)
		{
			if (m_onkeypressDelegate == null)
			{
				return false;
			}
			return m_onkeypressDelegate(eventObj);
		}

		/// <summary>
		/// Double-click, click and help all return the handler's bool, with false when unhandled.
		/// </summary>
		public bool ondblclick(IHTMLEventObj eventObj)
		{
			if (m_ondblclickDelegate == null)
			{
				return false;
			}
			return m_ondblclickDelegate(eventObj);
		}

		public bool onclick(IHTMLEventObj eventObj)
		{
			if (m_onclickDelegate == null)
			{
				return false;
			}
			return m_onclickDelegate(eventObj);
		}

		public bool onhelp(IHTMLEventObj eventObj)
		{
			if (m_onhelpDelegate == null)
			{
				return false;
			}
			return m_onhelpDelegate(eventObj);
		}

		/// <summary>
		/// Internal, so only the same assembly can create a sink. Every assignment below equals the
		/// CLR default for its field, so the instance starts with no handlers. All event methods
		/// are then no-ops or return false until fields are set.
		/// </summary>
		internal HTMLStyleElementEvents2_SinkHelper()
		{
			// The cookie starts at 0. None of the event methods read it, so its value plays no
			// part in dispatch.
			m_dwCookie = 0;
			m_onerrorDelegate = null;
			m_onloadDelegate = null;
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

		/// <summary>
		/// An int that only the constructor writes in this class. Being internal, it is left for
		/// other code in the assembly to read or set.
		/// </summary>
		internal int m_dwCookie;
		/// <summary>
		/// Each delegate field backs the public method with the matching event name. Null means "no
		/// handler". Assigning a new delegate replaces the previous handler for that event, and
		/// takes effect on the next call to the method.
		/// </summary>
		internal HTMLStyleElementEvents2_onerrorEventHandler m_onerrorDelegate;
		internal HTMLStyleElementEvents2_onloadEventHandler m_onloadDelegate;
		/// <summary>
		/// The delegate types behind the bool methods must return bool, since those methods return
		/// the delegate's result directly.
		/// </summary>
		internal HTMLStyleElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
		internal HTMLStyleElementEvents2_onresizeendEventHandler m_onresizeendDelegate;
		internal HTMLStyleElementEvents2_onresizestartEventHandler m_onresizestartDelegate;
		internal HTMLStyleElementEvents2_onmoveendEventHandler m_onmoveendDelegate;
		internal HTMLStyleElementEvents2_onmovestartEventHandler m_onmovestartDelegate;
		internal HTMLStyleElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
		internal HTMLStyleElementEvents2_onmoveEventHandler m_onmoveDelegate;
		internal HTMLStyleElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
		internal HTMLStyleElementEvents2_onfocusinEventHandler m_onfocusinDelegate;
		internal HTMLStyleElementEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
		internal HTMLStyleElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
		internal HTMLStyleElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
		internal HTMLStyleElementEvents2_onactivateEventHandler m_onactivateDelegate;
		internal HTMLStyleElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
		internal HTMLStyleElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
		internal HTMLStyleElementEvents2_onpageEventHandler m_onpageDelegate;
		internal HTMLStyleElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
		internal HTMLStyleElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
		internal HTMLStyleElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
		internal HTMLStyleElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
		internal HTMLStyleElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
		internal HTMLStyleElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
		internal HTMLStyleElementEvents2_onpasteEventHandler m_onpasteDelegate;
		internal HTMLStyleElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
		internal HTMLStyleElementEvents2_oncopyEventHandler m_oncopyDelegate;
		internal HTMLStyleElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;
		internal HTMLStyleElementEvents2_oncutEventHandler m_oncutDelegate;
		internal HTMLStyleElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;
		internal HTMLStyleElementEvents2_ondropEventHandler m_ondropDelegate;
		internal HTMLStyleElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
		internal HTMLStyleElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
		internal HTMLStyleElementEvents2_ondragenterEventHandler m_ondragenterDelegate;
		internal HTMLStyleElementEvents2_ondragendEventHandler m_ondragendDelegate;
		internal HTMLStyleElementEvents2_ondragEventHandler m_ondragDelegate;
		/// <summary>
		/// A void-returning delegate type; its method ignores any outcome and just invokes it.
		/// </summary>
		internal HTMLStyleElementEvents2_onresizeEventHandler m_onresizeDelegate;
		internal HTMLStyleElementEvents2_onblurEventHandler m_onblurDelegate;
		internal HTMLStyleElementEvents2_onfocusEventHandler m_onfocusDelegate;
		internal HTMLStyleElementEvents2_onscrollEventHandler m_onscrollDelegate;
		internal HTMLStyleElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
		internal HTMLStyleElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
		internal HTMLStyleElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
		internal HTMLStyleElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
		internal HTMLStyleElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
		internal HTMLStyleElementEvents2_onrowenterEventHandler m_onrowenterDelegate;
		internal HTMLStyleElementEvents2_onrowexitEventHandler m_onrowexitDelegate;
		internal HTMLStyleElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
		internal HTMLStyleElementEvents2_onafterupdateEventHandler m_onafterupdateDelegate;
		internal HTMLStyleElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
		internal HTMLStyleElementEvents2_ondragstartEventHandler m_ondragstartDelegate;
		internal HTMLStyleElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
		internal HTMLStyleElementEvents2_onselectstartEventHandler m_onselectstartDelegate;
		internal HTMLStyleElementEvents2_onmouseupEventHandler m_onmouseupDelegate;
		internal HTMLStyleElementEvents2_onmousedownEventHandler m_onmousedownDelegate;
		internal HTMLStyleElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
		internal HTMLStyleElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
		internal HTMLStyleElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
		internal HTMLStyleElementEvents2_onkeyupEventHandler m_onkeyupDelegate;
		internal HTMLStyleElementEvents2_onkeydownEventHandler m_onkeydownDelegate;
		internal HTMLStyleElementEvents2_onkeypressEventHandler m_onkeypressDelegate;
		internal HTMLStyleElementEvents2_ondblclickEventHandler m_ondblclickDelegate;
		internal HTMLStyleElementEvents2_onclickEventHandler m_onclickDelegate;
		/// <summary>
		/// The last delegate field, read only by onhelp, which returns its bool or false when it is
		/// null.
		/// </summary>
		internal HTMLStyleElementEvents2_onhelpEventHandler m_onhelpDelegate;
	}
}
