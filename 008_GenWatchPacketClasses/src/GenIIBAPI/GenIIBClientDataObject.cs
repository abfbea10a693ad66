/*
 * Wraps a GenIIB message, or raw bytes plus a client guid, as a GCPacket. ClientGuid always reads
 * through BaseMessage, so the raw-bytes constructor creates an Unknown-type message just to hold
 * the guid.
 */
using System;
using GenWatchBase;

namespace GenWatchPacketClasses.GenIIBAPI
{
    public class GenIIBClientDataObject : GCPacket
    {
        public bool BaseMessageIsQueryResult;
        public byte[] Data;

        public string FeatureGuid;
        public string ClientIPAddress;
        public GenIIBBaseMessage BaseMessage;

        public string ClientGuid
        {
            get { return BaseMessage.ClientGuid; }
        }

        /// <summary>
        /// True only when FeatureGuid has text. Both constructors leave it null or empty, so this
        /// stays false until a caller sets it.
        /// </summary>
        public bool IncludedInBatch
        {
            get { return !String.IsNullOrEmpty(FeatureGuid); }
        }

        public GenIIBClientDataObject(byte[] data, string clientGuid)
        {
            Data = data;

            BaseMessage = new GenIIBBaseMessage(GenIIBBaseMessage.MessageTypes.Unknown);
            BaseMessage.ClientGuid = clientGuid;

            ClientIPAddress = string.Empty;
            Target = string.Empty;
        }

        public GenIIBClientDataObject(GenIIBBaseMessage baseMessage)
        {
            BaseMessage = baseMessage;

            FeatureGuid = string.Empty;

            ClientIPAddress = string.Empty;
            Target = string.Empty;

            // Source and Namespace are taken from the wrapped message so the packet carries the
            // same routing values.
            Source = baseMessage.Source;
            Namespace = baseMessage.Namespace;
        }
    }
}
