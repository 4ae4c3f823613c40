using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace mshtml
{
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed partial class HTMLInputImageEvents_SinkHelper : mshtml.HTMLInputImageEvents
	{
		#region Handlers

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onabortEvent_Event.onabort event. 
		/// If there is a listener it invokes onabortEvent_Event.onabort.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onabort event.
		/// </summary>
		public void onabort()
		{
			if( m_onabortDelegate != null )
				this.m_onabortDelegate();

		} // void HTMLInputImageEvents.onabort() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onerrorEvent_Event.onerror event. 
		/// If there is a listener it invokes onerrorEvent_Event.onerror.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onerror event.
		/// </summary>
		public void onerror()
		{
			if( m_onerrorDelegate != null )
				this.m_onerrorDelegate();

		} // void HTMLInputImageEvents.onerror() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onloadEvent_Event.onload event. 
		/// If there is a listener it invokes onloadEvent_Event.onload.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onload event.
		/// </summary>
		public void onload()
		{
			if( m_onloadDelegate != null )
				this.m_onloadDelegate();

		} // void HTMLInputImageEvents.onload() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onfocusoutEvent_Event.onfocusout event. 
		/// If there is a listener it invokes onfocusoutEvent_Event.onfocusout.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onfocusout event.
		/// </summary>
		public void onfocusout()
		{
			if( m_onfocusoutDelegate != null )
				this.m_onfocusoutDelegate();

		} // void HTMLInputImageEvents.onfocusout() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onfocusinEvent_Event.onfocusin event. 
		/// If there is a listener it invokes onfocusinEvent_Event.onfocusin.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onfocusin event.
		/// </summary>
		public void onfocusin()
		{
			if( m_onfocusinDelegate != null )
				this.m_onfocusinDelegate();

		} // void HTMLInputImageEvents.onfocusin() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondeactivateEvent_Event.ondeactivate event. 
		/// If there is a listener it invokes ondeactivateEvent_Event.ondeactivate.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondeactivate event.
		/// </summary>
		public void ondeactivate()
		{
			if( m_ondeactivateDelegate != null )
				this.m_ondeactivateDelegate();

		} // void HTMLInputImageEvents.ondeactivate() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onactivateEvent_Event.onactivate event. 
		/// If there is a listener it invokes onactivateEvent_Event.onactivate.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onactivate event.
		/// </summary>
		public void onactivate()
		{
			if( m_onactivateDelegate != null )
				this.m_onactivateDelegate();

		} // void HTMLInputImageEvents.onactivate() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmousewheelEvent_Event.onmousewheel event. 
		/// If there is a listener it invokes onmousewheelEvent_Event.onmousewheel.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmousewheel event.
		/// </summary>
		public bool onmousewheel()
		{
			if( null != m_onmousewheelDelegate )
				return m_onmousewheelDelegate();

			return false;

		} // bool HTMLInputImageEvents.onmousewheel() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmouseleaveEvent_Event.onmouseleave event. 
		/// If there is a listener it invokes onmouseleaveEvent_Event.onmouseleave.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmouseleave event.
		/// </summary>
		public void onmouseleave()
		{
			if( m_onmouseleaveDelegate != null )
				this.m_onmouseleaveDelegate();

		} // void HTMLInputImageEvents.onmouseleave() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmouseenterEvent_Event.onmouseenter event. 
		/// If there is a listener it invokes onmouseenterEvent_Event.onmouseenter.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmouseenter event.
		/// </summary>
		public void onmouseenter()
		{
			if( m_onmouseenterDelegate != null )
				this.m_onmouseenterDelegate();

		} // void HTMLInputImageEvents.onmouseenter() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onresizeendEvent_Event.onresizeend event. 
		/// If there is a listener it invokes onresizeendEvent_Event.onresizeend.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onresizeend event.
		/// </summary>
		public void onresizeend()
		{
			if( m_onresizeendDelegate != null )
				this.m_onresizeendDelegate();

		} // void HTMLInputImageEvents.onresizeend() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onresizestartEvent_Event.onresizestart event. 
		/// If there is a listener it invokes onresizestartEvent_Event.onresizestart.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onresizestart event.
		/// </summary>
		public bool onresizestart()
		{
			if( null != m_onresizestartDelegate )
				return m_onresizestartDelegate();

			return false;

		} // bool HTMLInputImageEvents.onresizestart() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmoveendEvent_Event.onmoveend event. 
		/// If there is a listener it invokes onmoveendEvent_Event.onmoveend.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmoveend event.
		/// </summary>
		public void onmoveend()
		{
			if( m_onmoveendDelegate != null )
				this.m_onmoveendDelegate();

		} // void HTMLInputImageEvents.onmoveend() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmovestartEvent_Event.onmovestart event. 
		/// If there is a listener it invokes onmovestartEvent_Event.onmovestart.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmovestart event.
		/// </summary>
		public bool onmovestart()
		{
			if( null != m_onmovestartDelegate )
				return m_onmovestartDelegate();

			return false;

		} // bool HTMLInputImageEvents.onmovestart() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_oncontrolselectEvent_Event.oncontrolselect event. 
		/// If there is a listener it invokes oncontrolselectEvent_Event.oncontrolselect.OnEvent delegate. 
		/// This method is called, when MSHTML fires the oncontrolselect event.
		/// </summary>
		public bool oncontrolselect()
		{
			if( null != m_oncontrolselectDelegate )
				return m_oncontrolselectDelegate();

			return false;

		} // bool HTMLInputImageEvents.oncontrolselect() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmoveEvent_Event.onmove event. 
		/// If there is a listener it invokes onmoveEvent_Event.onmove.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmove event.
		/// </summary>
		public void onmove()
		{
			if( m_onmoveDelegate != null )
				this.m_onmoveDelegate();

		} // void HTMLInputImageEvents.onmove() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onbeforeactivateEvent_Event.onbeforeactivate event. 
		/// If there is a listener it invokes onbeforeactivateEvent_Event.onbeforeactivate.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onbeforeactivate event.
		/// </summary>
		public bool onbeforeactivate()
		{
			if( null != m_onbeforeactivateDelegate )
				return m_onbeforeactivateDelegate();

			return false;

		} // bool HTMLInputImageEvents.onbeforeactivate() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onbeforedeactivateEvent_Event.onbeforedeactivate event. 
		/// If there is a listener it invokes onbeforedeactivateEvent_Event.onbeforedeactivate.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onbeforedeactivate event.
		/// </summary>
		public bool onbeforedeactivate()
		{
			if( null != m_onbeforedeactivateDelegate )
				return m_onbeforedeactivateDelegate();

			return false;

		} // bool HTMLInputImageEvents.onbeforedeactivate() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onpageEvent_Event.onpage event. 
		/// If there is a listener it invokes onpageEvent_Event.onpage.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onpage event.
		/// </summary>
		public void onpage()
		{
			if( m_onpageDelegate != null )
				this.m_onpageDelegate();

		} // void HTMLInputImageEvents.onpage() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onlayoutcompleteEvent_Event.onlayoutcomplete event. 
		/// If there is a listener it invokes onlayoutcompleteEvent_Event.onlayoutcomplete.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onlayoutcomplete event.
		/// </summary>
		public void onlayoutcomplete()
		{
			if( m_onlayoutcompleteDelegate != null )
				this.m_onlayoutcompleteDelegate();

		} // void HTMLInputImageEvents.onlayoutcomplete() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onbeforeeditfocusEvent_Event.onbeforeeditfocus event. 
		/// If there is a listener it invokes onbeforeeditfocusEvent_Event.onbeforeeditfocus.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onbeforeeditfocus event.
		/// </summary>
		public void onbeforeeditfocus()
		{
			if( m_onbeforeeditfocusDelegate != null )
				this.m_onbeforeeditfocusDelegate();

		} // void HTMLInputImageEvents.onbeforeeditfocus() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onreadystatechangeEvent_Event.onreadystatechange event. 
		/// If there is a listener it invokes onreadystatechangeEvent_Event.onreadystatechange.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onreadystatechange event.
		/// </summary>
		public void onreadystatechange()
		{
			if( m_onreadystatechangeDelegate != null )
				this.m_onreadystatechangeDelegate();

		} // void HTMLInputImageEvents.onreadystatechange() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_oncellchangeEvent_Event.oncellchange event. 
		/// If there is a listener it invokes oncellchangeEvent_Event.oncellchange.OnEvent delegate. 
		/// This method is called, when MSHTML fires the oncellchange event.
		/// </summary>
		public void oncellchange()
		{
			if( m_oncellchangeDelegate != null )
				this.m_oncellchangeDelegate();

		} // void HTMLInputImageEvents.oncellchange() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onrowsinsertedEvent_Event.onrowsinserted event. 
		/// If there is a listener it invokes onrowsinsertedEvent_Event.onrowsinserted.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onrowsinserted event.
		/// </summary>
		public void onrowsinserted()
		{
			if( m_onrowsinsertedDelegate != null )
				this.m_onrowsinsertedDelegate();

		} // void HTMLInputImageEvents.onrowsinserted() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onrowsdeleteEvent_Event.onrowsdelete event. 
		/// If there is a listener it invokes onrowsdeleteEvent_Event.onrowsdelete.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onrowsdelete event.
		/// </summary>
		public void onrowsdelete()
		{
			if( m_onrowsdeleteDelegate != null )
				this.m_onrowsdeleteDelegate();

		} // void HTMLInputImageEvents.onrowsdelete() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_oncontextmenuEvent_Event.oncontextmenu event. 
		/// If there is a listener it invokes oncontextmenuEvent_Event.oncontextmenu.OnEvent delegate. 
		/// This method is called, when MSHTML fires the oncontextmenu event.
		/// </summary>
		public bool oncontextmenu()
		{
			if( null != m_oncontextmenuDelegate )
				return m_oncontextmenuDelegate();

			return false;

		} // bool HTMLInputImageEvents.oncontextmenu() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onpasteEvent_Event.onpaste event. 
		/// If there is a listener it invokes onpasteEvent_Event.onpaste.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onpaste event.
		/// </summary>
		public bool onpaste()
		{
			if( null != m_onpasteDelegate )
				return m_onpasteDelegate();

			return false;

		} // bool HTMLInputImageEvents.onpaste() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onbeforepasteEvent_Event.onbeforepaste event. 
		/// If there is a listener it invokes onbeforepasteEvent_Event.onbeforepaste.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onbeforepaste event.
		/// </summary>
		public bool onbeforepaste()
		{
			if( null != m_onbeforepasteDelegate )
				return m_onbeforepasteDelegate();

			return false;

		} // bool HTMLInputImageEvents.onbeforepaste() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_oncopyEvent_Event.oncopy event. 
		/// If there is a listener it invokes oncopyEvent_Event.oncopy.OnEvent delegate. 
		/// This method is called, when MSHTML fires the oncopy event.
		/// </summary>
		public bool oncopy()
		{
			if( null != m_oncopyDelegate )
				return m_oncopyDelegate();

			return false;

		} // bool HTMLInputImageEvents.oncopy() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onbeforecopyEvent_Event.onbeforecopy event. 
		/// If there is a listener it invokes onbeforecopyEvent_Event.onbeforecopy.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onbeforecopy event.
		/// </summary>
		public bool onbeforecopy()
		{
			if( null != m_onbeforecopyDelegate )
				return m_onbeforecopyDelegate();

			return false;

		} // bool HTMLInputImageEvents.onbeforecopy() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_oncutEvent_Event.oncut event. 
		/// If there is a listener it invokes oncutEvent_Event.oncut.OnEvent delegate. 
		/// This method is called, when MSHTML fires the oncut event.
		/// </summary>
		public bool oncut()
		{
			if( null != m_oncutDelegate )
				return m_oncutDelegate();

			return false;

		} // bool HTMLInputImageEvents.oncut() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onbeforecutEvent_Event.onbeforecut event. 
		/// If there is a listener it invokes onbeforecutEvent_Event.onbeforecut.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onbeforecut event.
		/// </summary>
		public bool onbeforecut()
		{
			if( null != m_onbeforecutDelegate )
				return m_onbeforecutDelegate();

			return false;

		} // bool HTMLInputImageEvents.onbeforecut() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondropEvent_Event.ondrop event. 
		/// If there is a listener it invokes ondropEvent_Event.ondrop.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondrop event.
		/// </summary>
		public bool ondrop()
		{
			if( null != m_ondropDelegate )
				return m_ondropDelegate();

			return false;

		} // bool HTMLInputImageEvents.ondrop() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondragleaveEvent_Event.ondragleave event. 
		/// If there is a listener it invokes ondragleaveEvent_Event.ondragleave.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondragleave event.
		/// </summary>
		public void ondragleave()
		{
			if( m_ondragleaveDelegate != null )
				this.m_ondragleaveDelegate();

		} // void HTMLInputImageEvents.ondragleave() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondragoverEvent_Event.ondragover event. 
		/// If there is a listener it invokes ondragoverEvent_Event.ondragover.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondragover event.
		/// </summary>
		public bool ondragover()
		{
			if( null != m_ondragoverDelegate )
				return m_ondragoverDelegate();

			return false;

		} // bool HTMLInputImageEvents.ondragover() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondragenterEvent_Event.ondragenter event. 
		/// If there is a listener it invokes ondragenterEvent_Event.ondragenter.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondragenter event.
		/// </summary>
		public bool ondragenter()
		{
			if( null != m_ondragenterDelegate )
				return m_ondragenterDelegate();

			return false;

		} // bool HTMLInputImageEvents.ondragenter() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondragendEvent_Event.ondragend event. 
		/// If there is a listener it invokes ondragendEvent_Event.ondragend.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondragend event.
		/// </summary>
		public void ondragend()
		{
			if( m_ondragendDelegate != null )
				this.m_ondragendDelegate();

		} // void HTMLInputImageEvents.ondragend() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondragEvent_Event.ondrag event. 
		/// If there is a listener it invokes ondragEvent_Event.ondrag.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondrag event.
		/// </summary>
		public bool ondrag()
		{
			if( null != m_ondragDelegate )
				return m_ondragDelegate();

			return false;

		} // bool HTMLInputImageEvents.ondrag() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onresizeEvent_Event.onresize event. 
		/// If there is a listener it invokes onresizeEvent_Event.onresize.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onresize event.
		/// </summary>
		public void onresize()
		{
			if( m_onresizeDelegate != null )
				this.m_onresizeDelegate();

		} // void HTMLInputImageEvents.onresize() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onblurEvent_Event.onblur event. 
		/// If there is a listener it invokes onblurEvent_Event.onblur.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onblur event.
		/// </summary>
		public void onblur()
		{
			if( m_onblurDelegate != null )
				this.m_onblurDelegate();

		} // void HTMLInputImageEvents.onblur() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onfocusEvent_Event.onfocus event. 
		/// If there is a listener it invokes onfocusEvent_Event.onfocus.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onfocus event.
		/// </summary>
		public void onfocus()
		{
			if( m_onfocusDelegate != null )
				this.m_onfocusDelegate();

		} // void HTMLInputImageEvents.onfocus() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onscrollEvent_Event.onscroll event. 
		/// If there is a listener it invokes onscrollEvent_Event.onscroll.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onscroll event.
		/// </summary>
		public void onscroll()
		{
			if( m_onscrollDelegate != null )
				this.m_onscrollDelegate();

		} // void HTMLInputImageEvents.onscroll() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onpropertychangeEvent_Event.onpropertychange event. 
		/// If there is a listener it invokes onpropertychangeEvent_Event.onpropertychange.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onpropertychange event.
		/// </summary>
		public void onpropertychange()
		{
			if( m_onpropertychangeDelegate != null )
				this.m_onpropertychangeDelegate();

		} // void HTMLInputImageEvents.onpropertychange() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onlosecaptureEvent_Event.onlosecapture event. 
		/// If there is a listener it invokes onlosecaptureEvent_Event.onlosecapture.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onlosecapture event.
		/// </summary>
		public void onlosecapture()
		{
			if( m_onlosecaptureDelegate != null )
				this.m_onlosecaptureDelegate();

		} // void HTMLInputImageEvents.onlosecapture() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondatasetcompleteEvent_Event.ondatasetcomplete event. 
		/// If there is a listener it invokes ondatasetcompleteEvent_Event.ondatasetcomplete.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondatasetcomplete event.
		/// </summary>
		public void ondatasetcomplete()
		{
			if( m_ondatasetcompleteDelegate != null )
				this.m_ondatasetcompleteDelegate();

		} // void HTMLInputImageEvents.ondatasetcomplete() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondataavailableEvent_Event.ondataavailable event. 
		/// If there is a listener it invokes ondataavailableEvent_Event.ondataavailable.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondataavailable event.
		/// </summary>
		public void ondataavailable()
		{
			if( m_ondataavailableDelegate != null )
				this.m_ondataavailableDelegate();

		} // void HTMLInputImageEvents.ondataavailable() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondatasetchangedEvent_Event.ondatasetchanged event. 
		/// If there is a listener it invokes ondatasetchangedEvent_Event.ondatasetchanged.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondatasetchanged event.
		/// </summary>
		public void ondatasetchanged()
		{
			if( m_ondatasetchangedDelegate != null )
				this.m_ondatasetchangedDelegate();

		} // void HTMLInputImageEvents.ondatasetchanged() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onrowenterEvent_Event.onrowenter event. 
		/// If there is a listener it invokes onrowenterEvent_Event.onrowenter.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onrowenter event.
		/// </summary>
		public void onrowenter()
		{
			if( m_onrowenterDelegate != null )
				this.m_onrowenterDelegate();

		} // void HTMLInputImageEvents.onrowenter() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onrowexitEvent_Event.onrowexit event. 
		/// If there is a listener it invokes onrowexitEvent_Event.onrowexit.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onrowexit event.
		/// </summary>
		public bool onrowexit()
		{
			if( null != m_onrowexitDelegate )
				return m_onrowexitDelegate();

			return false;

		} // bool HTMLInputImageEvents.onrowexit() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onerrorupdateEvent_Event.onerrorupdate event. 
		/// If there is a listener it invokes onerrorupdateEvent_Event.onerrorupdate.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onerrorupdate event.
		/// </summary>
		public bool onerrorupdate()
		{
			if( null != m_onerrorupdateDelegate )
				return m_onerrorupdateDelegate();

			return false;

		} // bool HTMLInputImageEvents.onerrorupdate() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onafterupdateEvent_Event.onafterupdate event. 
		/// If there is a listener it invokes onafterupdateEvent_Event.onafterupdate.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onafterupdate event.
		/// </summary>
		public void onafterupdate()
		{
			if( m_onafterupdateDelegate != null )
				this.m_onafterupdateDelegate();

		} // void HTMLInputImageEvents.onafterupdate() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onbeforeupdateEvent_Event.onbeforeupdate event. 
		/// If there is a listener it invokes onbeforeupdateEvent_Event.onbeforeupdate.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onbeforeupdate event.
		/// </summary>
		public bool onbeforeupdate()
		{
			if( null != m_onbeforeupdateDelegate )
				return m_onbeforeupdateDelegate();

			return false;

		} // bool HTMLInputImageEvents.onbeforeupdate() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondragstartEvent_Event.ondragstart event. 
		/// If there is a listener it invokes ondragstartEvent_Event.ondragstart.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondragstart event.
		/// </summary>
		public bool ondragstart()
		{
			if( null != m_ondragstartDelegate )
				return m_ondragstartDelegate();

			return false;

		} // bool HTMLInputImageEvents.ondragstart() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onfilterchangeEvent_Event.onfilterchange event. 
		/// If there is a listener it invokes onfilterchangeEvent_Event.onfilterchange.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onfilterchange event.
		/// </summary>
		public void onfilterchange()
		{
			if( m_onfilterchangeDelegate != null )
				this.m_onfilterchangeDelegate();

		} // void HTMLInputImageEvents.onfilterchange() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onselectstartEvent_Event.onselectstart event. 
		/// If there is a listener it invokes onselectstartEvent_Event.onselectstart.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onselectstart event.
		/// </summary>
		public bool onselectstart()
		{
			if( null != m_onselectstartDelegate )
				return m_onselectstartDelegate();

			return false;

		} // bool HTMLInputImageEvents.onselectstart() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmouseupEvent_Event.onmouseup event. 
		/// If there is a listener it invokes onmouseupEvent_Event.onmouseup.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmouseup event.
		/// </summary>
		public void onmouseup()
		{
			if( m_onmouseupDelegate != null )
				this.m_onmouseupDelegate();

		} // void HTMLInputImageEvents.onmouseup() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmousedownEvent_Event.onmousedown event. 
		/// If there is a listener it invokes onmousedownEvent_Event.onmousedown.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmousedown event.
		/// </summary>
		public void onmousedown()
		{
			if( m_onmousedownDelegate != null )
				this.m_onmousedownDelegate();

		} // void HTMLInputImageEvents.onmousedown() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmousemoveEvent_Event.onmousemove event. 
		/// If there is a listener it invokes onmousemoveEvent_Event.onmousemove.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmousemove event.
		/// </summary>
		public void onmousemove()
		{
			if( m_onmousemoveDelegate != null )
				this.m_onmousemoveDelegate();

		} // void HTMLInputImageEvents.onmousemove() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmouseoverEvent_Event.onmouseover event. 
		/// If there is a listener it invokes onmouseoverEvent_Event.onmouseover.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmouseover event.
		/// </summary>
		public void onmouseover()
		{
			if( m_onmouseoverDelegate != null )
				this.m_onmouseoverDelegate();

		} // void HTMLInputImageEvents.onmouseover() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onmouseoutEvent_Event.onmouseout event. 
		/// If there is a listener it invokes onmouseoutEvent_Event.onmouseout.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onmouseout event.
		/// </summary>
		public void onmouseout()
		{
			if( m_onmouseoutDelegate != null )
				this.m_onmouseoutDelegate();

		} // void HTMLInputImageEvents.onmouseout() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onkeyupEvent_Event.onkeyup event. 
		/// If there is a listener it invokes onkeyupEvent_Event.onkeyup.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onkeyup event.
		/// </summary>
		public void onkeyup()
		{
			if( m_onkeyupDelegate != null )
				this.m_onkeyupDelegate();

		} // void HTMLInputImageEvents.onkeyup() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onkeydownEvent_Event.onkeydown event. 
		/// If there is a listener it invokes onkeydownEvent_Event.onkeydown.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onkeydown event.
		/// </summary>
		public void onkeydown()
		{
			if( m_onkeydownDelegate != null )
				this.m_onkeydownDelegate();

		} // void HTMLInputImageEvents.onkeydown() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onkeypressEvent_Event.onkeypress event. 
		/// If there is a listener it invokes onkeypressEvent_Event.onkeypress.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onkeypress event.
		/// </summary>
		public bool onkeypress()
		{
			if( null != m_onkeypressDelegate )
				return m_onkeypressDelegate();

			return false;

		} // bool HTMLInputImageEvents.onkeypress() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_ondblclickEvent_Event.ondblclick event. 
		/// If there is a listener it invokes ondblclickEvent_Event.ondblclick.OnEvent delegate. 
		/// This method is called, when MSHTML fires the ondblclick event.
		/// </summary>
		public bool ondblclick()
		{
			if( null != m_ondblclickDelegate )
				return m_ondblclickDelegate();

			return false;

		} // bool HTMLInputImageEvents.ondblclick() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onclickEvent_Event.onclick event. 
		/// If there is a listener it invokes onclickEvent_Event.onclick.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onclick event.
		/// </summary>
		public bool onclick()
		{
			if( null != m_onclickDelegate )
				return m_onclickDelegate();

			return false;

		} // bool HTMLInputImageEvents.onclick() 

		/// <summary>
		/// Determine whether any listener is attached to IHTMLInputImageEvents_onhelpEvent_Event.onhelp event. 
		/// If there is a listener it invokes onhelpEvent_Event.onhelp.OnEvent delegate. 
		/// This method is called, when MSHTML fires the onhelp event.
		/// </summary>
		public bool onhelp()
		{
			if( null != m_onhelpDelegate )
				return m_onhelpDelegate();

			return false;

		} // bool HTMLInputImageEvents.onhelp() 


		#endregion Handlers

		#region Construction

		/// <summary>
		/// Creates the sink with no connection cookie and no listener attached to any event.
		/// </summary>
		internal HTMLInputImageEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_onabortDelegate = null;
			this.m_onerrorDelegate = null;
			this.m_onloadDelegate = null;
			this.m_onfocusoutDelegate = null;
			this.m_onfocusinDelegate = null;
			this.m_ondeactivateDelegate = null;
			this.m_onactivateDelegate = null;
			this.m_onmousewheelDelegate = null;
			this.m_onmouseleaveDelegate = null;
			this.m_onmouseenterDelegate = null;
			this.m_onresizeendDelegate = null;
			this.m_onresizestartDelegate = null;
			this.m_onmoveendDelegate = null;
			this.m_onmovestartDelegate = null;
			this.m_oncontrolselectDelegate = null;
			this.m_onmoveDelegate = null;
			this.m_onbeforeactivateDelegate = null;
			this.m_onbeforedeactivateDelegate = null;
			this.m_onpageDelegate = null;
			this.m_onlayoutcompleteDelegate = null;
			this.m_onbeforeeditfocusDelegate = null;
			this.m_onreadystatechangeDelegate = null;
			this.m_oncellchangeDelegate = null;
			this.m_onrowsinsertedDelegate = null;
			this.m_onrowsdeleteDelegate = null;
			this.m_oncontextmenuDelegate = null;
			this.m_onpasteDelegate = null;
			this.m_onbeforepasteDelegate = null;
			this.m_oncopyDelegate = null;
			this.m_onbeforecopyDelegate = null;
			this.m_oncutDelegate = null;
			this.m_onbeforecutDelegate = null;
			this.m_ondropDelegate = null;
			this.m_ondragleaveDelegate = null;
			this.m_ondragoverDelegate = null;
			this.m_ondragenterDelegate = null;
			this.m_ondragendDelegate = null;
			this.m_ondragDelegate = null;
			this.m_onresizeDelegate = null;
			this.m_onblurDelegate = null;
			this.m_onfocusDelegate = null;
			this.m_onscrollDelegate = null;
			this.m_onpropertychangeDelegate = null;
			this.m_onlosecaptureDelegate = null;
			this.m_ondatasetcompleteDelegate = null;
			this.m_ondataavailableDelegate = null;
			this.m_ondatasetchangedDelegate = null;
			this.m_onrowenterDelegate = null;
			this.m_onrowexitDelegate = null;
			this.m_onerrorupdateDelegate = null;
			this.m_onafterupdateDelegate = null;
			this.m_onbeforeupdateDelegate = null;
			this.m_ondragstartDelegate = null;
			this.m_onfilterchangeDelegate = null;
			this.m_onselectstartDelegate = null;
			this.m_onmouseupDelegate = null;
			this.m_onmousedownDelegate = null;
			this.m_onmousemoveDelegate = null;
			this.m_onmouseoverDelegate = null;
			this.m_onmouseoutDelegate = null;
			this.m_onkeyupDelegate = null;
			this.m_onkeydownDelegate = null;
			this.m_onkeypressDelegate = null;
			this.m_ondblclickDelegate = null;
			this.m_onclickDelegate = null;
			this.m_onhelpDelegate = null;

		} // HTMLInputImageEvents_SinkHelper()

		#endregion Construction

	} // internal sealed class HTMLInputImageEvents_SinkHelper : mshtml.HTMLInputImageEvents
} // namespace mshtml
