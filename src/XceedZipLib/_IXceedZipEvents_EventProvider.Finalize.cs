using System.Runtime.InteropServices;

namespace XceedZipLib
{
    internal sealed partial class _IXceedZipEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose. Unadvises every sink still connected and releases the connection
        /// point, so the provider is left as it was before the first handler was added.
        /// </summary>
#pragma warning disable 465
        public void Finalize()
#pragma warning restore 465
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_IXceedZipEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
