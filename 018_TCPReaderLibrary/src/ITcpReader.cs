/*
 * Defines a reader contract: events for connection close, connect, disconnect, general exceptions,
 * raw data and SNMP notifications, plus Open taking a PolyLibrary and Close.
 */
using System;
using DrasaRex.Net.Poly;
using DrasaRex.Module;

namespace TCPReaderLibrary
{
    public interface ITcpReader
    {
        event EventHandler Connection_Closed;
        event EventHandler Connection_Connect;
        event EventHandler Connection_Disconnect;
        event EventHandler Connection_GeneralException;
        event Handlers.TcpDataReceivedEventHandler DataReceived;
        event SNMPNotificationEventHandler SNMPEvent;
        void Open(PolyLibrary lib);
        void Close();

    }
}
