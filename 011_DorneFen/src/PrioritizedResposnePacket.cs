/*
 * Pairs a parsed response with site identifiers, a priority and an event timestamp, so packets can
 * be ordered. The constructor reads the response type to decide which timestamp and priority
 * apply. Codeword notifications are decoded through the codeword factory, and their direction sets
 * the priority. `LocalDt` always records the local receive time, whatever `Dt` becomes.
 */
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.Responses.Json;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.RENVIREX.Codeword;
using System;

namespace DorneFen
{
    public class PrioritizedResposnePacket
    {
        public BaseResponse ResponsePacket;
        public int Priority;
        /// <summary>
        /// Event time, taken from the packet's own timestamp or the decoded codeword where one
        /// exists, otherwise from the local clock.
        /// </summary>
        public DateTimeOffset Dt;
        /// <summary>
        /// Local timestamp of when the packet was received
        /// </summary>
        public DateTime LocalDt;
        public string WacnId;
        public string SystemId;
        public int RfssId;
        public int SiteId;

        /// <summary>
        /// `responsePacket` must be non-null, because its type is read straight away. Types with no
        /// case here, such as every line-protocol response except KeepAlive, leave `Priority` at 0
        /// and `Dt` at default(DateTimeOffset).
        /// </summary>
        public PrioritizedResposnePacket(string wacnId, string systemId, int rfssId, int siteId, BaseResponse responsePacket)
        {
            WacnId = wacnId;
            SystemId = systemId;
            RfssId = rfssId;
            SiteId = siteId;
            LocalDt = DateTime.Now;

            ResponsePacket = responsePacket;
            switch (ResponsePacket.ResponseType)
            {
                case BaseResponse.ResponseTypes.KeepAlive:
                    // `DateTime.Now` converts implicitly to a `DateTimeOffset` carrying the local
                    // UTC offset.
                    Dt = DateTime.Now;
                    Priority = 0;
                    break;
                case BaseResponse.ResponseTypes.JsonAffitiationNotification:
                    // The enum value was set by the matching constructor, so the cast is expected
                    // to give that concrete notification.
                    AffiliationNotification affiliationNotification = ResponsePacket as AffiliationNotification;
                    Dt = affiliationNotification.Time.DateTimeValue;
                    Priority = 4;
                    break;
                case BaseResponse.ResponseTypes.JsonDeaffiliationNotification:
                    DeaffiliationNotification deaffiliationNotification = ResponsePacket as DeaffiliationNotification;
                    Dt = deaffiliationNotification.Time.DateTimeValue;
                    Priority = 4;
                    break;
                case BaseResponse.ResponseTypes.JsonRegistrationNotification:
                    RegistrationNotification registrationNotification = ResponsePacket as RegistrationNotification;
                    Dt = registrationNotification.Time.DateTimeValue;
                    Priority = 4;
                    break;
                case BaseResponse.ResponseTypes.JsonDeregistrationNotification:
                    DeregistrationNotification deregistrationNotification = ResponsePacket as DeregistrationNotification;
                    Dt = deregistrationNotification.Time.DateTimeValue;
                    Priority = 4;
                    break;
                case BaseResponse.ResponseTypes.JsonCodewordNotification:
                    SetCodewordProperties(ResponsePacket);
                    break;
                case BaseResponse.ResponseTypes.JsonPttNotification:
                    PttNotification pttNotification = ResponsePacket as PttNotification;
                    Dt = pttNotification.Time.DateTimeValue;
                    Priority = 4;
                    break;
                case BaseResponse.ResponseTypes.JsonEndNotification:
                    EndNotification endNotification = ResponsePacket as EndNotification;
                    Dt = endNotification.Time.DateTimeValue;
                    Priority = 4;
                    break;
                case BaseResponse.ResponseTypes.JsonDataEndNotification:
                    DataEndNotification dataEndNotification = ResponsePacket as DataEndNotification;
                    Dt = dataEndNotification.Time.DateTimeValue;
                    Priority = 4;
                    break;
                case BaseResponse.ResponseTypes.JsonChannelAllocated:
                    ChannelAllocatedNotification channelAllocatedNotification = ResponsePacket as ChannelAllocatedNotification;
                    Dt = channelAllocatedNotification.Time.DateTimeValue;
                    // Priorities used here: 0 for keep-alive and undecodable codewords, 1 for
                    // channel allocated, 2 for inbound codewords, 3 for channel free and outbound
                    // codewords, and 4 for call and registration events.
                    Priority = 1;
                    break;
                case BaseResponse.ResponseTypes.JsonChannelFree:
                    ChannelFreeNotification channelFreeNotification = ResponsePacket as ChannelFreeNotification;
                    Dt = channelFreeNotification.Time.DateTimeValue;
                    Priority = 3;
                    break;
            }
        }

        /// <summary>
        /// Decodes the codeword from the packet's raw bytes and sets priority and time by what it
        /// decodes to. If the result is null, it falls back to priority 0 and the local time. Four
        /// codeword classes are tried in order. A result matching none of them leaves `Priority` at
        /// 0 and `Dt` at its default.
        /// </summary>
        private void SetCodewordProperties(BaseResponse codewordBaseResponse)
        {
            CodewordNotification codewordNotification = codewordBaseResponse as CodewordNotification;

            // `RawData` is set by `BaseResponse.GetResponse`, so a notification built any other
            // way reaches the factory with null bytes.
            object codewordBase = GetCodewordFactory.GetGetCodewordByCodewordNotification(codewordBaseResponse.RawData, string.Empty, string.Empty, 0, codewordNotification);
            if (codewordBase == null)
            {
                Priority = 0;
                Dt = DateTime.Now;
                return;
            }

            GetInboundMultiBlockCodeword inboundMultiBlockCodeword = codewordBase as GetInboundMultiBlockCodeword;
            if (inboundMultiBlockCodeword != null)
            {
                Priority = 2;
                Dt = inboundMultiBlockCodeword.Dt;
                return;
            }

            GetInboundSingleBlockCodeword inboundSingleBlockCodeword = codewordBase as GetInboundSingleBlockCodeword;
            if (inboundSingleBlockCodeword != null)
            {
                Priority = 2;
                Dt = inboundSingleBlockCodeword.Dt;
                return;
            }

            GetOutboundMultiBlockCodeword outboundMultiBlockCodeword = codewordBase as GetOutboundMultiBlockCodeword;
            if (outboundMultiBlockCodeword != null)
            {
                Priority = 3;
                Dt = outboundMultiBlockCodeword.Dt;
                return;
            }

            GetOutboundSingleBlockCodeword outboundSingleBlockCodeword = codewordBase as GetOutboundSingleBlockCodeword;
            if (outboundSingleBlockCodeword != null)
            {
                Priority = 3;
                Dt = outboundSingleBlockCodeword.Dt;
                return;
            }
        }
    }
}
