// Stand-in for the event source of the UiFileFolderBrowser COM control, whose native server can't
// be had here: its connection point for _IUiFileFolderBrowserEvents, which keeps the advised sinks
// and raises an event to each of them as the control does on a user's action. Only the tests compile it.
namespace Interop.UiControllerSystem.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class UiFileFolderBrowserControl : IConnectionPointContainer, IConnectionPoint
    {
        private readonly Dictionary<int, _IUiFileFolderBrowserEvents> m_Sinks = new Dictionary<int, _IUiFileFolderBrowserEvents>();
        private int m_LastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // An unknown IID yields null here, whereas a real container fails with
            // CONNECT_E_NOCONNECTION.
            ppCP = riid == typeof(_IUiFileFolderBrowserEvents).GUID ? this : null;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_IUiFileFolderBrowserEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.m_LastCookie;
            this.m_Sinks.Add(pdwCookie, (_IUiFileFolderBrowserEvents) pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            this.m_Sinks.Remove(dwCookie);
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        public void Raise(Action<_IUiFileFolderBrowserEvents> raise)
        {
            foreach (_IUiFileFolderBrowserEvents sink in new List<_IUiFileFolderBrowserEvents>(this.m_Sinks.Values))
            {
                raise(sink);
            }
        }
    }
}
