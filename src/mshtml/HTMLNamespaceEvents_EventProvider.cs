/*
 * Attaches onreadystatechange handlers to a COM connection point container given to the
 * constructor. Init finds the connection point on the first add. Each handler gets its own
 * HTMLNamespaceEvents_SinkHelper, which is advised separately and listed with its cookie. Removing
 * the last handler, or calling Dispose, unadvises and clears the connection point and list, so a
 * later add runs Init again. All public operations lock on this.
 */
namespace mshtml
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Threading;


    internal sealed partial class HTMLNamespaceEvents_EventProvider : IDisposable
    {
        private void Init()
        {
            UCOMIConnectionPoint tempIConnectionPoint;

            Guid tempGuid = new Guid(0x3050f6bd, 0x98b5, 0x11cf, 0xbb, 0x82, 0x00, 0xaa, 0x00, 0xbd, 0xce, 0x0b);
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempIConnectionPoint);
            this.m_ConnectionPoint = (UCOMIConnectionPoint)tempIConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_onreadystatechange(HTMLNamespaceEvents_onreadystatechangeEventHandler param0)
        {
            Monitor.Enter(this);
            try {
                int dwCookie;
                // A null connection point means no handler has been added yet, or all were removed
                // or disposed, so the lookup is done again.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                HTMLNamespaceEvents_SinkHelper tempSinkHelper = new HTMLNamespaceEvents_SinkHelper();
                // Advise runs before the cookie and delegate are stored. If it throws, the helper
                // is never listed, and a call arriving in between finds a null delegate and does
                // nothing.
                m_ConnectionPoint.Advise(tempSinkHelper, out dwCookie);
                tempSinkHelper.m_dwCookie = dwCookie;
                tempSinkHelper.m_onreadystatechangeDelegate = param0;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public void remove_onreadystatechange(HTMLNamespaceEvents_onreadystatechangeEventHandler param0)
        {
            Monitor.Enter(this);
            try {
                HTMLNamespaceEvents_SinkHelper tempSinkHelper;
                if (m_aEventSinkHelpers == null) {
                    return;
                }
                // With two handlers, removing one sees spCount 2 and keeps the list. Removing the
                // last sees spCount 1 and clears state. Only the first helper whose delegate
                // Equals param0 goes, and break avoids the shifted indexes.
                int spCount = m_aEventSinkHelpers.Count;
                for (int index = 0; index < spCount; ++index) {
                    tempSinkHelper = (HTMLNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (tempSinkHelper.m_onreadystatechangeDelegate != null) {
                        if (tempSinkHelper.m_onreadystatechangeDelegate.Equals(param0)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (spCount <= 1) {
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }

        public HTMLNamespaceEvents_EventProvider(Object param0)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)param0;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Monitor.Enter(this);
            try {
                // Unadvises every listed cookie. m_ConnectionPointContainer is kept, so an add
                // after Dispose calls Init again.
                if (m_ConnectionPoint != null && m_aEventSinkHelpers != null) {
                    int spCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < spCount; ++index) {
                        HTMLNamespaceEvents_SinkHelper tempSinkHelper = (HTMLNamespaceEvents_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                Monitor.Exit(this);
            }
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
