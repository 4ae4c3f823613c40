// Stand-in declarations for the missing parts of Microsoft's MSHTML COM interop assembly (Microsoft.mshtml),
// whose pieces are in src/mshtml.
// The field halves of the partial event sink helpers and of HTMLNamespaceEvents_EventProvider.
// Declarations only.

namespace mshtml
{
    using System;

    sealed partial class HTMLAnchorEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// The Func fields here take the event object and return a bool. The interop assembly gives
        /// each of these fields its own delegate type named after the interface and event, as the
        /// six fields further down still have, and a handler of such a named type cannot be stored
        /// in a Func field.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate,
            m_oncopyDelegate, m_oncutDelegate, m_ondropDelegate, m_ondragoverDelegate, m_ondragenterDelegate,
            m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate, m_onbeforeupdateDelegate,
            m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate, m_ondblclickDelegate,
            m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; here for the events that return nothing; the interop
        /// assembly declares each of these with its own HTMLAnchorEvents2 handler delegate type
        /// instead.
        /// </summary>
        internal Action<IHTMLEventObj> m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate,
            m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onmouseleaveDelegate,
            m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onreadystatechangeDelegate,
            m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate, m_ondragleaveDelegate,
            m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate, m_onscrollDelegate,
            m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onfilterchangeDelegate,
            m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate, m_onmouseoverDelegate,
            m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        internal HTMLAnchorEvents2_onactivateEventHandler m_onactivateDelegate;
        internal HTMLAnchorEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLAnchorEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        internal HTMLAnchorEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal HTMLAnchorEvents2_onbeforecutEventHandler m_onbeforecutDelegate;
        internal HTMLAnchorEvents2_onafterupdateEventHandler m_onafterupdateDelegate;
    }

    sealed partial class HTMLAnchorEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// The older, argument-less interface is declared here with plain Action fields, where the
        /// interop assembly uses a named HTMLAnchorEvents handler type for each event.
        /// </summary>
        internal Action m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate,
            m_onmoveDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;bool&gt; here for the events that return a bool; in the interop assembly each
        /// has its own named HTMLAnchorEvents delegate type, which is not assignable to
        /// Func&lt;bool&gt;.
        /// </summary>
        internal Func<bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLAreaEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// These fields take the event object and return a bool as Func&lt;IHTMLEventObj, bool&gt;,
        /// not as the per-event HTMLAreaEvents2 delegate types of the interop assembly.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; stands here for each per-event HTMLAreaEvents2 handler type
        /// that the interop assembly declares.
        /// </summary>
        internal Action<IHTMLEventObj> m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate,
            m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
    }

    sealed partial class HTMLAreaEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Plain Action fields, where the interop assembly has a named HTMLAreaEvents delegate type
        /// per event.
        /// </summary>
        internal Action m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate,
            m_onmoveDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;bool&gt; in place of the interop assembly's named HTMLAreaEvents delegate types,
        /// one per event.
        /// </summary>
        internal Func<bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLButtonElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// The bool-returning button events use Func&lt;IHTMLEventObj, bool&gt; in this stub; the
        /// interop assembly gives each event a named HTMLButtonElementEvents2 delegate type.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; in this stub, where the interop assembly has a named
        /// HTMLButtonElementEvents2 handler type per event.
        /// </summary>
        internal Action<IHTMLEventObj> m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate,
            m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
    }

    sealed partial class HTMLButtonElementEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Plain Action fields in this stub, where the interop assembly has one named
        /// HTMLButtonElementEvents delegate type per event.
        /// </summary>
        internal Action m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate,
            m_onmoveDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;bool&gt; in this stub, where the interop assembly has one named
        /// HTMLButtonElementEvents delegate type per event.
        /// </summary>
        internal Func<bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLControlElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; in this stub, not the named HTMLControlElementEvents2
        /// delegate types the interop assembly declares for each event.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; in this stub, not the named HTMLControlElementEvents2
        /// handler types of the interop assembly.
        /// </summary>
        internal Action<IHTMLEventObj> m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate,
            m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
    }

    sealed partial class HTMLControlElementEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Plain Action here, not the named HTMLControlElementEvents delegate types of the interop
        /// assembly.
        /// </summary>
        internal Action m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate,
            m_onmoveDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;bool&gt; here, not the named HTMLControlElementEvents delegate types of the
        /// interop assembly.
        /// </summary>
        internal Func<bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLDocumentEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// The document's bool-returning events are typed Func&lt;IHTMLEventObj, bool&gt; here; the
        /// interop assembly declares a named HTMLDocumentEvents2 delegate type for each one.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onbeforedeactivateDelegate, m_onbeforeactivateDelegate,
            m_onmousewheelDelegate, m_oncontrolselectDelegate, m_onstopDelegate, m_oncontextmenuDelegate,
            m_onerrorupdateDelegate, m_onselectstartDelegate, m_ondragstartDelegate, m_onrowexitDelegate,
            m_onbeforeupdateDelegate, m_onkeypressDelegate, m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; here, where the interop assembly has a named
        /// HTMLDocumentEvents2 handler type per event.
        /// </summary>
        internal Action<IHTMLEventObj> m_ondeactivateDelegate, m_onactivateDelegate, m_onfocusoutDelegate,
            m_onfocusinDelegate, m_onselectionchangeDelegate, m_onbeforeeditfocusDelegate,
            m_ondatasetcompleteDelegate, m_ondataavailableDelegate, m_ondatasetchangedDelegate,
            m_onpropertychangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_onrowenterDelegate, m_onafterupdateDelegate, m_onreadystatechangeDelegate, m_onmouseoverDelegate,
            m_onmouseoutDelegate, m_onmouseupDelegate, m_onmousemoveDelegate, m_onmousedownDelegate,
            m_onkeyupDelegate, m_onkeydownDelegate;
    }

    sealed partial class HTMLElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLElementEvents2_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLElementEvents2_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLElementEvents2_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLElementEvents2_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLElementEvents2_onmoveEventHandler m_onmoveDelegate;
        internal HTMLElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLElementEvents2_onfocusinEventHandler m_onfocusinDelegate;
        /// <summary>
        /// Unlike the named fields around them, these four use Func&lt;IHTMLEventObj, bool&gt;; in
        /// the interop assembly they too have their own HTMLElementEvents2 delegate types.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_onbeforecopyDelegate, m_onbeforecutDelegate;
        internal HTMLElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
        /// <summary>
        /// Also generic here, as Action&lt;IHTMLEventObj&gt;, where the interop assembly gives
        /// onactivate and onafterupdate their own HTMLElementEvents2 handler types.
        /// </summary>
        internal Action<IHTMLEventObj> m_onactivateDelegate, m_onafterupdateDelegate;
        internal HTMLElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLElementEvents2_onpageEventHandler m_onpageDelegate;
        internal HTMLElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLElementEvents2_onpasteEventHandler m_onpasteDelegate;
        internal HTMLElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLElementEvents2_oncopyEventHandler m_oncopyDelegate;
        internal HTMLElementEvents2_oncutEventHandler m_oncutDelegate;
        internal HTMLElementEvents2_ondropEventHandler m_ondropDelegate;
        internal HTMLElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLElementEvents2_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLElementEvents2_ondragendEventHandler m_ondragendDelegate;
        internal HTMLElementEvents2_ondragEventHandler m_ondragDelegate;
        internal HTMLElementEvents2_onresizeEventHandler m_onresizeDelegate;
        internal HTMLElementEvents2_onblurEventHandler m_onblurDelegate;
        internal HTMLElementEvents2_onfocusEventHandler m_onfocusDelegate;
        internal HTMLElementEvents2_onscrollEventHandler m_onscrollDelegate;
        internal HTMLElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLElementEvents2_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLElementEvents2_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLElementEvents2_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLElementEvents2_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLElementEvents2_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLElementEvents2_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLElementEvents2_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLElementEvents2_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLElementEvents2_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLElementEvents2_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLElementEvents2_onclickEventHandler m_onclickDelegate;
        internal HTMLElementEvents2_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLElementEvents_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLElementEvents_onfocusinEventHandler m_onfocusinDelegate;
        internal HTMLElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;
        internal HTMLElementEvents_onactivateEventHandler m_onactivateDelegate;
        internal HTMLElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLElementEvents_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLElementEvents_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLElementEvents_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLElementEvents_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLElementEvents_onmoveEventHandler m_onmoveDelegate;
        internal HTMLElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        internal HTMLElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLElementEvents_onpageEventHandler m_onpageDelegate;
        internal HTMLElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
        internal HTMLElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLElementEvents_onpasteEventHandler m_onpasteDelegate;
        internal HTMLElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLElementEvents_oncopyEventHandler m_oncopyDelegate;
        internal HTMLElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal HTMLElementEvents_oncutEventHandler m_oncutDelegate;
        internal HTMLElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;
        internal HTMLElementEvents_ondropEventHandler m_ondropDelegate;
        internal HTMLElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLElementEvents_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLElementEvents_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLElementEvents_ondragendEventHandler m_ondragendDelegate;
        internal HTMLElementEvents_ondragEventHandler m_ondragDelegate;
        internal HTMLElementEvents_onresizeEventHandler m_onresizeDelegate;
        internal HTMLElementEvents_onblurEventHandler m_onblurDelegate;
        internal HTMLElementEvents_onfocusEventHandler m_onfocusDelegate;
        internal HTMLElementEvents_onscrollEventHandler m_onscrollDelegate;
        internal HTMLElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLElementEvents_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLElementEvents_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;
        internal HTMLElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLElementEvents_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLElementEvents_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLElementEvents_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLElementEvents_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLElementEvents_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLElementEvents_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLElementEvents_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLElementEvents_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLElementEvents_onclickEventHandler m_onclickDelegate;
        internal HTMLElementEvents_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLFormElementEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Func&lt;bool&gt; here, the submit and reset events included, where the interop assembly
        /// declares a named HTMLFormElementEvents delegate type for each event.
        /// </summary>
        internal Func<bool> m_onresetDelegate, m_onsubmitDelegate, m_onmousewheelDelegate, m_onresizestartDelegate,
            m_onmovestartDelegate, m_oncontrolselectDelegate, m_onbeforeactivateDelegate,
            m_onbeforedeactivateDelegate, m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate,
            m_oncopyDelegate, m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate,
            m_ondragoverDelegate, m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate,
            m_onerrorupdateDelegate, m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate,
            m_onkeypressDelegate, m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Plain Action here, where the interop assembly declares a named HTMLFormElementEvents
        /// delegate type for each event.
        /// </summary>
        internal Action m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate,
            m_onmoveDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
    }

    sealed partial class HTMLFrameSiteEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; in this stub, onload included; the interop assembly has a
        /// named HTMLFrameSiteEvents2 handler type per event.
        /// </summary>
        internal Action<IHTMLEventObj> m_onloadDelegate, m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate,
            m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; in this stub; the interop assembly has a named
        /// HTMLFrameSiteEvents2 delegate type per event.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLImgEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// The image events that return nothing use Action&lt;IHTMLEventObj&gt; in this stub, not
        /// the named HTMLImgEvents2 handler types of the interop assembly.
        /// </summary>
        internal Action<IHTMLEventObj> m_onabortDelegate, m_onafterupdateDelegate, m_onblurDelegate,
            m_oncellchangeDelegate, m_ondatasetchangedDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondragendDelegate, m_ondragleaveDelegate, m_onerrorDelegate,
            m_onfilterchangeDelegate, m_onfocusDelegate, m_onkeydownDelegate, m_onkeyupDelegate,
            m_onlayoutcompleteDelegate, m_onloadDelegate, m_onlosecaptureDelegate, m_onmousedownDelegate,
            m_onmousemoveDelegate, m_onmouseoutDelegate, m_onmouseoverDelegate, m_onmouseupDelegate, m_onpageDelegate,
            m_onreadystatechangeDelegate, m_onrowenterDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onresizeDelegate, m_onactivateDelegate,
            m_ondeactivateDelegate, m_onfocusinDelegate, m_onfocusoutDelegate, m_onmouseenterDelegate,
            m_onmouseleaveDelegate, m_onmoveDelegate, m_onmoveendDelegate, m_onresizeendDelegate;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; in this stub, not the named HTMLImgEvents2 delegate
        /// types of the interop assembly.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onbeforecopyDelegate, m_onbeforecutDelegate, m_onbeforepasteDelegate,
            m_onclickDelegate, m_oncontextmenuDelegate, m_oncopyDelegate, m_oncutDelegate, m_onpasteDelegate,
            m_ondblclickDelegate, m_ondragDelegate, m_ondragenterDelegate, m_ondragoverDelegate,
            m_ondragstartDelegate, m_ondropDelegate, m_onerrorupdateDelegate, m_onhelpDelegate, m_onkeypressDelegate,
            m_onresizestartDelegate, m_onrowexitDelegate, m_onselectstartDelegate, m_onbeforeupdateDelegate,
            m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate, m_oncontrolselectDelegate,
            m_onmousewheelDelegate, m_onmovestartDelegate;
    }

    sealed partial class HTMLImgEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Plain Action here, not the named HTMLImgEvents delegate types the interop assembly gives
        /// each event.
        /// </summary>
        internal Action m_onabortDelegate, m_onerrorDelegate, m_onloadDelegate, m_onfocusoutDelegate,
            m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate, m_onmouseleaveDelegate,
            m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate, m_onpageDelegate,
            m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate, m_onreadystatechangeDelegate,
            m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate, m_ondragleaveDelegate,
            m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate, m_onscrollDelegate,
            m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;bool&gt; here, not the named HTMLImgEvents delegate types the interop assembly
        /// gives each event.
        /// </summary>
        internal Func<bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLInputImageEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Plain Action here, where the interop assembly has a named HTMLInputImageEvents delegate
        /// type per event.
        /// </summary>
        internal Action m_onabortDelegate, m_onerrorDelegate, m_onloadDelegate, m_onfocusoutDelegate,
            m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate, m_onmouseleaveDelegate,
            m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate, m_onpageDelegate,
            m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate, m_onreadystatechangeDelegate,
            m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate, m_ondragleaveDelegate,
            m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate, m_onscrollDelegate,
            m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;bool&gt; here, where the interop assembly has a named HTMLInputImageEvents
        /// delegate type per event.
        /// </summary>
        internal Func<bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLInputTextElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; here, onselect included; the interop assembly declares a
        /// named HTMLInputTextElementEvents2 handler type for each event.
        /// </summary>
        internal Action<IHTMLEventObj> m_onabortDelegate, m_onerrorDelegate, m_onloadDelegate, m_onselectDelegate,
            m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate, m_onfocusoutDelegate, m_onfocusinDelegate,
            m_ondeactivateDelegate, m_onactivateDelegate, m_onmouseleaveDelegate, m_onmouseenterDelegate,
            m_onpageDelegate, m_onlayoutcompleteDelegate, m_onreadystatechangeDelegate, m_oncellchangeDelegate,
            m_onrowsinsertedDelegate, m_onrowsdeleteDelegate, m_ondragleaveDelegate, m_ondragendDelegate,
            m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate, m_onscrollDelegate, m_onpropertychangeDelegate,
            m_onlosecaptureDelegate, m_ondatasetcompleteDelegate, m_ondataavailableDelegate,
            m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate, m_onfilterchangeDelegate,
            m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate, m_onmouseoverDelegate,
            m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; here, onchange included; the interop assembly declares a
        /// named HTMLInputTextElementEvents2 delegate type for each event.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onchangeDelegate, m_onmousewheelDelegate, m_onresizestartDelegate,
            m_onmovestartDelegate, m_oncontrolselectDelegate, m_onbeforeactivateDelegate,
            m_onbeforedeactivateDelegate, m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate,
            m_oncopyDelegate, m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate,
            m_ondragoverDelegate, m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate,
            m_onerrorupdateDelegate, m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate,
            m_onkeypressDelegate, m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLLabelEvents2_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLLabelEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLLabelEvents2_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLLabelEvents2_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLLabelEvents2_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLLabelEvents2_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLLabelEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLLabelEvents2_onmoveEventHandler m_onmoveDelegate;
        internal HTMLLabelEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLLabelEvents2_onfocusinEventHandler m_onfocusinDelegate;
        internal HTMLLabelEvents2_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        internal HTMLLabelEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLLabelEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
        internal HTMLLabelEvents2_onactivateEventHandler m_onactivateDelegate;
        internal HTMLLabelEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLLabelEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLLabelEvents2_onpageEventHandler m_onpageDelegate;
        internal HTMLLabelEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLLabelEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLLabelEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLLabelEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLLabelEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLLabelEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLLabelEvents2_onpasteEventHandler m_onpasteDelegate;
        internal HTMLLabelEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLLabelEvents2_oncopyEventHandler m_oncopyDelegate;
        internal HTMLLabelEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal HTMLLabelEvents2_oncutEventHandler m_oncutDelegate;
        internal HTMLLabelEvents2_onbeforecutEventHandler m_onbeforecutDelegate;
        internal HTMLLabelEvents2_ondropEventHandler m_ondropDelegate;
        internal HTMLLabelEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLLabelEvents2_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLLabelEvents2_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLLabelEvents2_ondragendEventHandler m_ondragendDelegate;
        internal HTMLLabelEvents2_ondragEventHandler m_ondragDelegate;
        internal HTMLLabelEvents2_onresizeEventHandler m_onresizeDelegate;
        internal HTMLLabelEvents2_onblurEventHandler m_onblurDelegate;
        internal HTMLLabelEvents2_onfocusEventHandler m_onfocusDelegate;
        internal HTMLLabelEvents2_onscrollEventHandler m_onscrollDelegate;
        internal HTMLLabelEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLLabelEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLLabelEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLLabelEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLLabelEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLLabelEvents2_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLLabelEvents2_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLLabelEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLLabelEvents2_onafterupdateEventHandler m_onafterupdateDelegate;
        internal HTMLLabelEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLLabelEvents2_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLLabelEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLLabelEvents2_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLLabelEvents2_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLLabelEvents2_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLLabelEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLLabelEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLLabelEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLLabelEvents2_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLLabelEvents2_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLLabelEvents2_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLLabelEvents2_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLLabelEvents2_onclickEventHandler m_onclickDelegate;
        internal HTMLLabelEvents2_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLLabelEvents_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLLabelEvents_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLLabelEvents_onfocusinEventHandler m_onfocusinDelegate;
        internal HTMLLabelEvents_ondeactivateEventHandler m_ondeactivateDelegate;
        internal HTMLLabelEvents_onactivateEventHandler m_onactivateDelegate;
        internal HTMLLabelEvents_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLLabelEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLLabelEvents_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLLabelEvents_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLLabelEvents_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLLabelEvents_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLLabelEvents_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLLabelEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLLabelEvents_onmoveEventHandler m_onmoveDelegate;
        internal HTMLLabelEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        internal HTMLLabelEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLLabelEvents_onpageEventHandler m_onpageDelegate;
        internal HTMLLabelEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLLabelEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
        internal HTMLLabelEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLLabelEvents_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLLabelEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLLabelEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLLabelEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLLabelEvents_onpasteEventHandler m_onpasteDelegate;
        internal HTMLLabelEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLLabelEvents_oncopyEventHandler m_oncopyDelegate;
        internal HTMLLabelEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal HTMLLabelEvents_oncutEventHandler m_oncutDelegate;
        internal HTMLLabelEvents_onbeforecutEventHandler m_onbeforecutDelegate;
        internal HTMLLabelEvents_ondropEventHandler m_ondropDelegate;
        internal HTMLLabelEvents_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLLabelEvents_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLLabelEvents_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLLabelEvents_ondragendEventHandler m_ondragendDelegate;
        internal HTMLLabelEvents_ondragEventHandler m_ondragDelegate;
        internal HTMLLabelEvents_onresizeEventHandler m_onresizeDelegate;
        internal HTMLLabelEvents_onblurEventHandler m_onblurDelegate;
        internal HTMLLabelEvents_onfocusEventHandler m_onfocusDelegate;
        internal HTMLLabelEvents_onscrollEventHandler m_onscrollDelegate;
        internal HTMLLabelEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLLabelEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLLabelEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLLabelEvents_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLLabelEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLLabelEvents_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLLabelEvents_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLLabelEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLLabelEvents_onafterupdateEventHandler m_onafterupdateDelegate;
        internal HTMLLabelEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLLabelEvents_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLLabelEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLLabelEvents_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLLabelEvents_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLLabelEvents_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLLabelEvents_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLLabelEvents_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLLabelEvents_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLLabelEvents_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLLabelEvents_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLLabelEvents_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLLabelEvents_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLLabelEvents_onclickEventHandler m_onclickDelegate;
        internal HTMLLabelEvents_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLLinkElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLLinkElementEvents2_onerrorEventHandler m_onerrorDelegate;
        internal HTMLLinkElementEvents2_onloadEventHandler m_onloadDelegate;
        internal HTMLLinkElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLLinkElementEvents2_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLLinkElementEvents2_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLLinkElementEvents2_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLLinkElementEvents2_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLLinkElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLLinkElementEvents2_onmoveEventHandler m_onmoveDelegate;
        internal HTMLLinkElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLLinkElementEvents2_onfocusinEventHandler m_onfocusinDelegate;
        /// <summary>
        /// Only onbeforeactivate of this interface is typed as a generic Func here; in the interop
        /// assembly it has its own HTMLLinkElementEvents2 delegate type, like its neighbours.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onbeforeactivateDelegate;
        internal HTMLLinkElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLLinkElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
        /// <summary>
        /// Generic Action&lt;IHTMLEventObj&gt; for these two, where the interop assembly has named
        /// HTMLLinkElementEvents2 handler types.
        /// </summary>
        internal Action<IHTMLEventObj> m_onactivateDelegate, m_onafterupdateDelegate;
        internal HTMLLinkElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLLinkElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLLinkElementEvents2_onpageEventHandler m_onpageDelegate;
        internal HTMLLinkElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLLinkElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLLinkElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLLinkElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLLinkElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLLinkElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLLinkElementEvents2_onpasteEventHandler m_onpasteDelegate;
        internal HTMLLinkElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLLinkElementEvents2_oncopyEventHandler m_oncopyDelegate;
        internal HTMLLinkElementEvents2_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal HTMLLinkElementEvents2_oncutEventHandler m_oncutDelegate;
        internal HTMLLinkElementEvents2_onbeforecutEventHandler m_onbeforecutDelegate;
        internal HTMLLinkElementEvents2_ondropEventHandler m_ondropDelegate;
        internal HTMLLinkElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLLinkElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLLinkElementEvents2_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLLinkElementEvents2_ondragendEventHandler m_ondragendDelegate;
        internal HTMLLinkElementEvents2_ondragEventHandler m_ondragDelegate;
        internal HTMLLinkElementEvents2_onresizeEventHandler m_onresizeDelegate;
        internal HTMLLinkElementEvents2_onblurEventHandler m_onblurDelegate;
        internal HTMLLinkElementEvents2_onfocusEventHandler m_onfocusDelegate;
        internal HTMLLinkElementEvents2_onscrollEventHandler m_onscrollDelegate;
        internal HTMLLinkElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLLinkElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLLinkElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLLinkElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLLinkElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLLinkElementEvents2_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLLinkElementEvents2_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLLinkElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLLinkElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLLinkElementEvents2_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLLinkElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLLinkElementEvents2_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLLinkElementEvents2_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLLinkElementEvents2_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLLinkElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLLinkElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLLinkElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLLinkElementEvents2_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLLinkElementEvents2_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLLinkElementEvents2_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLLinkElementEvents2_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLLinkElementEvents2_onclickEventHandler m_onclickDelegate;
        internal HTMLLinkElementEvents2_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLLinkElementEvents_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLLinkElementEvents_onerrorEventHandler m_onerrorDelegate;
        internal HTMLLinkElementEvents_onloadEventHandler m_onloadDelegate;
        internal HTMLLinkElementEvents_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLLinkElementEvents_onfocusinEventHandler m_onfocusinDelegate;
        internal HTMLLinkElementEvents_ondeactivateEventHandler m_ondeactivateDelegate;
        internal HTMLLinkElementEvents_onactivateEventHandler m_onactivateDelegate;
        internal HTMLLinkElementEvents_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLLinkElementEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLLinkElementEvents_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLLinkElementEvents_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLLinkElementEvents_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLLinkElementEvents_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLLinkElementEvents_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLLinkElementEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLLinkElementEvents_onmoveEventHandler m_onmoveDelegate;
        internal HTMLLinkElementEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        internal HTMLLinkElementEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLLinkElementEvents_onpageEventHandler m_onpageDelegate;
        internal HTMLLinkElementEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLLinkElementEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
        internal HTMLLinkElementEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLLinkElementEvents_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLLinkElementEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLLinkElementEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLLinkElementEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLLinkElementEvents_onpasteEventHandler m_onpasteDelegate;
        internal HTMLLinkElementEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLLinkElementEvents_oncopyEventHandler m_oncopyDelegate;
        internal HTMLLinkElementEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal HTMLLinkElementEvents_oncutEventHandler m_oncutDelegate;
        internal HTMLLinkElementEvents_onbeforecutEventHandler m_onbeforecutDelegate;
        internal HTMLLinkElementEvents_ondropEventHandler m_ondropDelegate;
        internal HTMLLinkElementEvents_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLLinkElementEvents_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLLinkElementEvents_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLLinkElementEvents_ondragendEventHandler m_ondragendDelegate;
        internal HTMLLinkElementEvents_ondragEventHandler m_ondragDelegate;
        internal HTMLLinkElementEvents_onresizeEventHandler m_onresizeDelegate;
        internal HTMLLinkElementEvents_onblurEventHandler m_onblurDelegate;
        internal HTMLLinkElementEvents_onfocusEventHandler m_onfocusDelegate;
        internal HTMLLinkElementEvents_onscrollEventHandler m_onscrollDelegate;
        internal HTMLLinkElementEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLLinkElementEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLLinkElementEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLLinkElementEvents_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLLinkElementEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLLinkElementEvents_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLLinkElementEvents_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLLinkElementEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLLinkElementEvents_onafterupdateEventHandler m_onafterupdateDelegate;
        internal HTMLLinkElementEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLLinkElementEvents_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLLinkElementEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLLinkElementEvents_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLLinkElementEvents_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLLinkElementEvents_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLLinkElementEvents_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLLinkElementEvents_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLLinkElementEvents_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLLinkElementEvents_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLLinkElementEvents_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLLinkElementEvents_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLLinkElementEvents_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLLinkElementEvents_onclickEventHandler m_onclickDelegate;
        internal HTMLLinkElementEvents_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLMapEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; in this stub, where the interop assembly declares a
        /// named HTMLMapEvents2 delegate type per event.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; in this stub, where the interop assembly declares a named
        /// HTMLMapEvents2 handler type per event.
        /// </summary>
        internal Action<IHTMLEventObj> m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate,
            m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
    }

    sealed partial class HTMLMapEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Plain Action in this stub, not the named HTMLMapEvents delegate types of the interop
        /// assembly.
        /// </summary>
        internal Action m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onresizeendDelegate, m_onmoveendDelegate,
            m_onmoveDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onbeforeeditfocusDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;bool&gt; in this stub, not the named HTMLMapEvents delegate types of the interop
        /// assembly.
        /// </summary>
        internal Func<bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLMarqueeElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; here, the start, finish and bounce events included; the
        /// interop assembly has a named HTMLMarqueeElementEvents2 handler type for each.
        /// </summary>
        internal Action<IHTMLEventObj> m_onstartDelegate, m_onfinishDelegate, m_onbounceDelegate, m_onselectDelegate,
            m_onchangeDelegate, m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate, m_onfocusoutDelegate,
            m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate, m_onmouseleaveDelegate,
            m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate, m_onreadystatechangeDelegate,
            m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate, m_ondragleaveDelegate,
            m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate, m_onscrollDelegate,
            m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; here, where the interop assembly has a named
        /// HTMLMarqueeElementEvents2 delegate type for each event.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLNamespaceEvents_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLNamespaceEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
    }

    sealed partial class HTMLObjectElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; here, not the named HTMLObjectElementEvents2 handler types
        /// of the interop assembly.
        /// </summary>
        internal Action<IHTMLEventObj> m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate,
            m_onrowsdeleteDelegate, m_ondatasetcompleteDelegate, m_ondataavailableDelegate,
            m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; here, onerror included, not the named
        /// HTMLObjectElementEvents2 delegate types of the interop assembly.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onerrorDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate;
    }

    sealed partial class HTMLScriptEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; in this stub, where the interop assembly gives each event a
        /// named HTMLScriptEvents2 handler type.
        /// </summary>
        internal Action<IHTMLEventObj> m_onerrorDelegate, m_onresizeendDelegate, m_onmoveendDelegate,
            m_onmoveDelegate, m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; in this stub, where the interop assembly gives each
        /// event a named HTMLScriptEvents2 delegate type.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLSelectElementEvents2_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLSelectElementEvents2_onchangeEventHandler m_onchangeDelegate;
        internal HTMLSelectElementEvents2_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLSelectElementEvents2_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLSelectElementEvents2_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLSelectElementEvents2_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLSelectElementEvents2_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLSelectElementEvents2_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLSelectElementEvents2_onmoveEventHandler m_onmoveDelegate;
        internal HTMLSelectElementEvents2_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLSelectElementEvents2_onfocusinEventHandler m_onfocusinDelegate;
        /// <summary>
        /// These three use a generic Func here, unlike the named fields around them; the interop
        /// assembly declares HTMLSelectElementEvents2 delegate types for them as well.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onbeforeactivateDelegate, m_onbeforecopyDelegate, m_onbeforecutDelegate;
        internal HTMLSelectElementEvents2_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLSelectElementEvents2_ondeactivateEventHandler m_ondeactivateDelegate;
        /// <summary>
        /// Generic Action&lt;IHTMLEventObj&gt; for these two, where the interop assembly has their
        /// own HTMLSelectElementEvents2 handler types.
        /// </summary>
        internal Action<IHTMLEventObj> m_onactivateDelegate, m_onafterupdateDelegate;
        internal HTMLSelectElementEvents2_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLSelectElementEvents2_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLSelectElementEvents2_onpageEventHandler m_onpageDelegate;
        internal HTMLSelectElementEvents2_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLSelectElementEvents2_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLSelectElementEvents2_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLSelectElementEvents2_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLSelectElementEvents2_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLSelectElementEvents2_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLSelectElementEvents2_onpasteEventHandler m_onpasteDelegate;
        internal HTMLSelectElementEvents2_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLSelectElementEvents2_oncopyEventHandler m_oncopyDelegate;
        internal HTMLSelectElementEvents2_oncutEventHandler m_oncutDelegate;
        internal HTMLSelectElementEvents2_ondropEventHandler m_ondropDelegate;
        internal HTMLSelectElementEvents2_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLSelectElementEvents2_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLSelectElementEvents2_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLSelectElementEvents2_ondragendEventHandler m_ondragendDelegate;
        internal HTMLSelectElementEvents2_ondragEventHandler m_ondragDelegate;
        internal HTMLSelectElementEvents2_onresizeEventHandler m_onresizeDelegate;
        internal HTMLSelectElementEvents2_onblurEventHandler m_onblurDelegate;
        internal HTMLSelectElementEvents2_onfocusEventHandler m_onfocusDelegate;
        internal HTMLSelectElementEvents2_onscrollEventHandler m_onscrollDelegate;
        internal HTMLSelectElementEvents2_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLSelectElementEvents2_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLSelectElementEvents2_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLSelectElementEvents2_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLSelectElementEvents2_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLSelectElementEvents2_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLSelectElementEvents2_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLSelectElementEvents2_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLSelectElementEvents2_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLSelectElementEvents2_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLSelectElementEvents2_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLSelectElementEvents2_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLSelectElementEvents2_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLSelectElementEvents2_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLSelectElementEvents2_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLSelectElementEvents2_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLSelectElementEvents2_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLSelectElementEvents2_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLSelectElementEvents2_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLSelectElementEvents2_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLSelectElementEvents2_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLSelectElementEvents2_onclickEventHandler m_onclickDelegate;
        internal HTMLSelectElementEvents2_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLTableEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; here, where the interop assembly declares a named
        /// HTMLTableEvents2 delegate type per event.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; here, where the interop assembly declares a named
        /// HTMLTableEvents2 handler type per event.
        /// </summary>
        internal Action<IHTMLEventObj> m_onresizeendDelegate, m_onmoveendDelegate, m_onmoveDelegate,
            m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate, m_onactivateDelegate,
            m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate, m_onlayoutcompleteDelegate,
            m_onreadystatechangeDelegate, m_oncellchangeDelegate, m_onrowsinsertedDelegate, m_onrowsdeleteDelegate,
            m_ondragleaveDelegate, m_ondragendDelegate, m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate,
            m_onscrollDelegate, m_onpropertychangeDelegate, m_onlosecaptureDelegate, m_ondatasetcompleteDelegate,
            m_ondataavailableDelegate, m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate,
            m_onfilterchangeDelegate, m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate,
            m_onmouseoverDelegate, m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
    }

    sealed partial class HTMLTextContainerEvents2_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// Action&lt;IHTMLEventObj&gt; in this stub, onselect and onchange included; the interop
        /// assembly has a named HTMLTextContainerEvents2 handler type per event.
        /// </summary>
        internal Action<IHTMLEventObj> m_onselectDelegate, m_onchangeDelegate, m_onresizeendDelegate,
            m_onmoveendDelegate, m_onmoveDelegate, m_onfocusoutDelegate, m_onfocusinDelegate, m_ondeactivateDelegate,
            m_onactivateDelegate, m_onmouseleaveDelegate, m_onmouseenterDelegate, m_onpageDelegate,
            m_onlayoutcompleteDelegate, m_onreadystatechangeDelegate, m_oncellchangeDelegate,
            m_onrowsinsertedDelegate, m_onrowsdeleteDelegate, m_ondragleaveDelegate, m_ondragendDelegate,
            m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate, m_onscrollDelegate, m_onpropertychangeDelegate,
            m_onlosecaptureDelegate, m_ondatasetcompleteDelegate, m_ondataavailableDelegate,
            m_ondatasetchangedDelegate, m_onrowenterDelegate, m_onafterupdateDelegate, m_onfilterchangeDelegate,
            m_onmouseupDelegate, m_onmousedownDelegate, m_onmousemoveDelegate, m_onmouseoverDelegate,
            m_onmouseoutDelegate, m_onkeyupDelegate, m_onkeydownDelegate;
        /// <summary>
        /// Func&lt;IHTMLEventObj, bool&gt; in this stub; the interop assembly has a named
        /// HTMLTextContainerEvents2 delegate type per event.
        /// </summary>
        internal Func<IHTMLEventObj, bool> m_onmousewheelDelegate, m_onresizestartDelegate, m_onmovestartDelegate,
            m_oncontrolselectDelegate, m_onbeforeactivateDelegate, m_onbeforedeactivateDelegate,
            m_oncontextmenuDelegate, m_onpasteDelegate, m_onbeforepasteDelegate, m_oncopyDelegate,
            m_onbeforecopyDelegate, m_oncutDelegate, m_onbeforecutDelegate, m_ondropDelegate, m_ondragoverDelegate,
            m_ondragenterDelegate, m_ondragDelegate, m_onrowexitDelegate, m_onerrorupdateDelegate,
            m_onbeforeupdateDelegate, m_ondragstartDelegate, m_onselectstartDelegate, m_onkeypressDelegate,
            m_ondblclickDelegate, m_onclickDelegate, m_onhelpDelegate;
    }

    sealed partial class HTMLTextContainerEvents_SinkHelper
    {
        internal int m_dwCookie;
        internal HTMLTextContainerEvents_onselectEventHandler m_onselectDelegate;
        internal HTMLTextContainerEvents_onchangeEventHandler m_onchangeDelegate;
        internal HTMLTextContainerEvents_onfocusoutEventHandler m_onfocusoutDelegate;
        internal HTMLTextContainerEvents_onfocusinEventHandler m_onfocusinDelegate;
        internal HTMLTextContainerEvents_ondeactivateEventHandler m_ondeactivateDelegate;
        internal HTMLTextContainerEvents_onactivateEventHandler m_onactivateDelegate;
        internal HTMLTextContainerEvents_onmousewheelEventHandler m_onmousewheelDelegate;
        internal HTMLTextContainerEvents_onmouseleaveEventHandler m_onmouseleaveDelegate;
        internal HTMLTextContainerEvents_onmouseenterEventHandler m_onmouseenterDelegate;
        internal HTMLTextContainerEvents_onresizeendEventHandler m_onresizeendDelegate;
        internal HTMLTextContainerEvents_onresizestartEventHandler m_onresizestartDelegate;
        internal HTMLTextContainerEvents_onmoveendEventHandler m_onmoveendDelegate;
        internal HTMLTextContainerEvents_onmovestartEventHandler m_onmovestartDelegate;
        internal HTMLTextContainerEvents_oncontrolselectEventHandler m_oncontrolselectDelegate;
        internal HTMLTextContainerEvents_onmoveEventHandler m_onmoveDelegate;
        internal HTMLTextContainerEvents_onbeforeactivateEventHandler m_onbeforeactivateDelegate;
        internal HTMLTextContainerEvents_onbeforedeactivateEventHandler m_onbeforedeactivateDelegate;
        internal HTMLTextContainerEvents_onpageEventHandler m_onpageDelegate;
        internal HTMLTextContainerEvents_onlayoutcompleteEventHandler m_onlayoutcompleteDelegate;
        internal HTMLTextContainerEvents_onbeforeeditfocusEventHandler m_onbeforeeditfocusDelegate;
        internal HTMLTextContainerEvents_onreadystatechangeEventHandler m_onreadystatechangeDelegate;
        internal HTMLTextContainerEvents_oncellchangeEventHandler m_oncellchangeDelegate;
        internal HTMLTextContainerEvents_onrowsinsertedEventHandler m_onrowsinsertedDelegate;
        internal HTMLTextContainerEvents_onrowsdeleteEventHandler m_onrowsdeleteDelegate;
        internal HTMLTextContainerEvents_oncontextmenuEventHandler m_oncontextmenuDelegate;
        internal HTMLTextContainerEvents_onpasteEventHandler m_onpasteDelegate;
        internal HTMLTextContainerEvents_onbeforepasteEventHandler m_onbeforepasteDelegate;
        internal HTMLTextContainerEvents_oncopyEventHandler m_oncopyDelegate;
        internal HTMLTextContainerEvents_onbeforecopyEventHandler m_onbeforecopyDelegate;
        internal HTMLTextContainerEvents_oncutEventHandler m_oncutDelegate;
        internal HTMLTextContainerEvents_onbeforecutEventHandler m_onbeforecutDelegate;
        internal HTMLTextContainerEvents_ondropEventHandler m_ondropDelegate;
        internal HTMLTextContainerEvents_ondragleaveEventHandler m_ondragleaveDelegate;
        internal HTMLTextContainerEvents_ondragoverEventHandler m_ondragoverDelegate;
        internal HTMLTextContainerEvents_ondragenterEventHandler m_ondragenterDelegate;
        internal HTMLTextContainerEvents_ondragendEventHandler m_ondragendDelegate;
        internal HTMLTextContainerEvents_ondragEventHandler m_ondragDelegate;
        internal HTMLTextContainerEvents_onresizeEventHandler m_onresizeDelegate;
        internal HTMLTextContainerEvents_onblurEventHandler m_onblurDelegate;
        internal HTMLTextContainerEvents_onfocusEventHandler m_onfocusDelegate;
        internal HTMLTextContainerEvents_onscrollEventHandler m_onscrollDelegate;
        internal HTMLTextContainerEvents_onpropertychangeEventHandler m_onpropertychangeDelegate;
        internal HTMLTextContainerEvents_onlosecaptureEventHandler m_onlosecaptureDelegate;
        internal HTMLTextContainerEvents_ondatasetcompleteEventHandler m_ondatasetcompleteDelegate;
        internal HTMLTextContainerEvents_ondataavailableEventHandler m_ondataavailableDelegate;
        internal HTMLTextContainerEvents_ondatasetchangedEventHandler m_ondatasetchangedDelegate;
        internal HTMLTextContainerEvents_onrowenterEventHandler m_onrowenterDelegate;
        internal HTMLTextContainerEvents_onrowexitEventHandler m_onrowexitDelegate;
        internal HTMLTextContainerEvents_onerrorupdateEventHandler m_onerrorupdateDelegate;
        internal HTMLTextContainerEvents_onafterupdateEventHandler m_onafterupdateDelegate;
        internal HTMLTextContainerEvents_onbeforeupdateEventHandler m_onbeforeupdateDelegate;
        internal HTMLTextContainerEvents_ondragstartEventHandler m_ondragstartDelegate;
        internal HTMLTextContainerEvents_onfilterchangeEventHandler m_onfilterchangeDelegate;
        internal HTMLTextContainerEvents_onselectstartEventHandler m_onselectstartDelegate;
        internal HTMLTextContainerEvents_onmouseupEventHandler m_onmouseupDelegate;
        internal HTMLTextContainerEvents_onmousedownEventHandler m_onmousedownDelegate;
        internal HTMLTextContainerEvents_onmousemoveEventHandler m_onmousemoveDelegate;
        internal HTMLTextContainerEvents_onmouseoverEventHandler m_onmouseoverDelegate;
        internal HTMLTextContainerEvents_onmouseoutEventHandler m_onmouseoutDelegate;
        internal HTMLTextContainerEvents_onkeyupEventHandler m_onkeyupDelegate;
        internal HTMLTextContainerEvents_onkeydownEventHandler m_onkeydownDelegate;
        internal HTMLTextContainerEvents_onkeypressEventHandler m_onkeypressDelegate;
        internal HTMLTextContainerEvents_ondblclickEventHandler m_ondblclickDelegate;
        internal HTMLTextContainerEvents_onclickEventHandler m_onclickDelegate;
        internal HTMLTextContainerEvents_onhelpEventHandler m_onhelpDelegate;
    }

    sealed partial class HTMLWindowEvents_SinkHelper
    {
        internal int m_dwCookie;
        /// <summary>
        /// The window's events without a result are plain Action here, where the interop assembly
        /// declares a named HTMLWindowEvents delegate type for each.
        /// </summary>
        internal Action m_onafterprintDelegate, m_onbeforeprintDelegate, m_onbeforeunloadDelegate, m_onscrollDelegate,
            m_onresizeDelegate, m_onblurDelegate, m_onfocusDelegate, m_onunloadDelegate, m_onloadDelegate;
        /// <summary>
        /// A generic Action&lt;string, string, int&gt; here instead of the interop assembly's own
        /// HTMLWindowEvents onerror delegate type; a handler of that named type cannot be stored in
        /// it.
        /// </summary>
        internal Action<string, string, int> m_onerrorDelegate;
        /// <summary>
        /// Func&lt;bool&gt; here, not the named HTMLWindowEvents delegate type of the interop
        /// assembly.
        /// </summary>
        internal Func<bool> m_onhelpDelegate;
    }

    sealed partial class HTMLNamespaceEvents_EventProvider
    {
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        private System.Collections.ArrayList m_aEventSinkHelpers;
    }
}
