namespace TaltaVia {
using System.Runtime.InteropServices;
using System.Threading;
// The rest of _IRWSScriptClientEvents_EventProvider: the release that Dispose calls.
internal sealed partial class _IRWSScriptClientEvents_EventProvider
{
    /// <summary>
    /// Unadvises every sink still connected and releases the connection point, so the component
    /// stops calling into this provider.
    /// </summary>
    public void Finalize()
    {
        Monitor.Enter(this);
        try
        {
            if (m_ConnectionPoint != null)
            {
                foreach (_IRWSScriptClientEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                }
                m_aEventSinkHelpers.Clear();
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        finally
        {
            Monitor.Exit(this);
        }
    }
}

}
