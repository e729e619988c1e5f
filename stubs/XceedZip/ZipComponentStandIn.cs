using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using XceedZipLib;

namespace XceedZipStub
{
    /// <summary>
    /// Stand-in for the zip component, which is a COM object and does not run here. It is its own
    /// connection point container with one connection point, for _IXceedZipEvents: the connection
    /// point keeps the advised sinks under the cookies it issues, and Raise calls an event on each.
    /// Only what _IXceedZipEvents_EventProvider calls is implemented.
    /// </summary>
    public sealed class ZipComponentStandIn : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Dictionary<int, _IXceedZipEvents> _sinks = new Dictionary<int, _IXceedZipEvents>();
        private int _lastCookie;

        /// <summary>
        /// The cookies of the sinks now advised.
        /// </summary>
        public ICollection<int> Cookies
        {
            get { return _sinks.Keys; }
        }

        /// <summary>
        /// Raises one event: calls pEvent on every advised sink.
        /// </summary>
        public void Raise(Action<_IXceedZipEvents> pEvent)
        {
            foreach (_IXceedZipEvents t_Sink in _sinks.Values)
            {
                pEvent(t_Sink);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IXceedZipEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_IXceedZipEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            _IXceedZipEvents t_Sink = (_IXceedZipEvents)pUnkSink;
            pdwCookie = ++_lastCookie;
            _sinks.Add(pdwCookie, t_Sink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!_sinks.Remove(dwCookie))
            {
                throw new COMException("Cookie " + dwCookie + " is not advised", CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
