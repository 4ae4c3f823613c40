/*
 * Forwards onreadystatechange to m_onreadystatechangeDelegate when it is set.
 * HTMLNamespaceEvents_EventProvider creates this helper, stores its Advise cookie and assigns the
 * delegate.
 */
namespace mshtml
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;


    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class HTMLNamespaceEvents_SinkHelper
    {
        public void onreadystatechange(IHTMLEventObj param0)
        {
            if (m_onreadystatechangeDelegate != null) {
                this.m_onreadystatechangeDelegate(param0);
                return;
            }
        }

        // Internal constructor
        internal HTMLNamespaceEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_onreadystatechangeDelegate = null;
        }
    }
}
