/*
 * Holds one peer's state as public fields that callers read and set directly, with no methods or
 * logic of its own. It groups the connection source and identifiers, accepted and oldest firmware
 * and wireline protocol versions, keep-alive counters, an outbound packet queue and sequence
 * counters.
 */
using System;
using Genesis.Collections;
using GenWatchHelper;
using GenWatchTools;
using GenEnumerationLib;
using GenLicense;

namespace GW_Trbo
{
    public class BasePeer
    {
        public TrboConnection.Sources ConnectionType;
        /// <summary>
        /// This is the only field with an initializer, so every other reference field stays null
        /// until a caller assigns it.
        /// </summary>
        public PeerIDField PeerIdentifier = new PeerIDField();
        public uint RadioId;

        public PeerModeAndServices ModeAndServices;

        public IP.FirmwareVersion AcceptedFirmwareVersion;
        public IP.LinkProtocolSystemID acceptedVersionConnType;
        public IP.FirmwareVersion OldestFirmwareVersion;
        public IP.LinkProtocolSystemID oldestVersionConnType;

        public short KeepAliveCounter;
        public short KeepAliveCounterLimit;
        public bool KeepAliveResponseReceived;

        public XNLDevice RdacSlave;
        public ThreadQueue GenericPacketsOut;

        public ErrorHandler ErrorHandler;
        public bool DataReceived;
        /// <summary>
        /// These are byte and ushort, so they hold 0 to 255 and 0 to 65535, and under unchecked
        /// arithmetic an increment past the top wraps to zero.
        /// </summary>
        public byte IPSC_CallSequenceNumber;
        public ushort RTP_PacketSequenceNumber;

        public DateTime StartTime;

        public WirelineProtocolVersion CurrentWirelineProtocolVersion;
        public WirelineProtocolVersion OldestWirelineProtocolVersion;
    }
}
