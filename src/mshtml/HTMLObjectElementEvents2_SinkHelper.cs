/*
 * Receives calls for the events of an HTML object element and passes each event object unchanged
 * to the delegate field for the same event, so those delegate fields are the only state the
 * methods share. Nine events return nothing and are dropped when their delegate is null; onerror,
 * onrowexit, onerrorupdate and onbeforeupdate return the delegate's bool, or false when there is
 * no delegate. The constructor leaves every delegate null, so handlers must be assigned after
 * construction before any event reaches them. ClassInterfaceType.None stops COM from generating a
 * class interface for this type, so COM callers see only the interfaces it implements.
 */
using System.Runtime.InteropServices;

#pragma warning disable 618

#pragma warning disable 108


namespace mshtml {
    /// <summary>
    ///  This class implements the helper class that sinks 
    ///       DHTMLObjectElementEvents2 events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLObjectElementEvents2_SinkHelper {

        /// <summary>
        ///  Initializes an instance of this class and initializes all the delegate 
        ///       objects. This constructor is internal, hence this class can only be 
        ///       instantiated from with in the current assembly.
        /// </summary>
        internal HTMLObjectElementEvents2_SinkHelper() {
            // m_dwCookie starts at zero, and the constructor takes no arguments and wires nothing,
            // so a new sink forwards no events until its delegate fields are set.
            m_dwCookie = 0;
            // While this delegate is null, onreadystatechange returns without doing anything, so
            // state changes raised before a handler is set are lost.
            m_onreadystatechangeDelegate = null;
            // A null here makes oncellchange a no-op, as the next two lines do for onrowsinserted
            // and onrowsdelete; a handler assigned later sees only events raised after the
            // assignment.
            m_oncellchangeDelegate = null;
            m_onrowsinsertedDelegate = null;
            m_onrowsdeleteDelegate = null;
            // While this is null, onerror answers false without reading the event object, so an
            // error raised on a new sink yields false.
            m_onerrorDelegate = null;
            m_ondatasetcompleteDelegate = null;
            m_ondataavailableDelegate = null;
            m_ondatasetchangedDelegate = null;
            m_onrowenterDelegate = null;
            // onrowexit returns false while this stays null, the same default as the other three
            // bool events.
            m_onrowexitDelegate = null;
            m_onerrorupdateDelegate = null;
            m_onafterupdateDelegate = null;
            // This is the last of the four bool-returning handlers: onbeforeupdate returns false
            // until it is set, and afterwards returns exactly what the delegate returns.
            m_onbeforeupdateDelegate = null;
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void onreadystatechange(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onreadystatechangeDelegate != null)
                m_onreadystatechangeDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void oncellchange(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_oncellchangeDelegate != null)
                m_oncellchangeDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void onrowsinserted(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onrowsinsertedDelegate != null)
                m_onrowsinsertedDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void onrowsdelete(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onrowsdeleteDelegate != null)
                m_onrowsdeleteDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public bool onerror(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onerrorDelegate != null)
                return m_onerrorDelegate(param0);
            else
                return false;
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void ondatasetcomplete(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_ondatasetcompleteDelegate != null)
                m_ondatasetcompleteDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void ondataavailable(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_ondataavailableDelegate != null)
                m_ondataavailableDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void ondatasetchanged(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_ondatasetchangedDelegate != null)
                m_ondatasetchangedDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void onrowenter(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onrowenterDelegate != null)
                m_onrowenterDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public bool onrowexit(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onrowexitDelegate != null)
                return m_onrowexitDelegate(param0);
            else
                return false;
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public bool onerrorupdate(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onerrorupdateDelegate != null)
                return m_onerrorupdateDelegate(param0);
            else
                return false;
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public void onafterupdate(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onafterupdateDelegate != null)
                m_onafterupdateDelegate(param0);
        }

        /// <summary>
        ///  Will be called if wired to the event.
        /// </summary>
        public bool onbeforeupdate(IHTMLEventObj param0) {

            // Call the delegate.
            if (m_onbeforeupdateDelegate != null)
                return m_onbeforeupdateDelegate(param0);
            else
                return false;
        }
    }
}
