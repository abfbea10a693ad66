/*
 * Holds one data packet to send on a call: sequence number, data rate, data type, padding and
 * data. It passes RequestTypes.TransmitData to the base, so its type tag differs in name from the
 * class.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class TransmitPacket : BaseRequest
    {
        public CallId CallId;
        public int SequenceNumber;
        public DataRate DataRate;
        public DataType DataType;
        public int Padding;
        public Data Data;


        public TransmitPacket(
            CallId callId,
            int sequenceNumber,
            DataRate dataRate,
            DataType dataType,
            int padding,
            Data data
            )
            : base(RequestTypes.TransmitData)
        {
            CallId = callId;
            SequenceNumber = sequenceNumber;
            DataRate = dataRate;
            DataType = dataType;
            Padding = padding;
            Data = data;
        }


        /// <summary>
        /// Seven parts: base, CallId, SequenceNumber, DataRate, DataType, Padding and Data.
        /// SequenceNumber and Padding are printed as plain integers; for example, 5 and 0 appear as
        /// ":5:" and ":0:" in their positions.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format(
                "{0}:{1}:{2}:{3}:{4}:{5}:{6}",
                base.RenviRexRequestString(),
                CallId.DipString,
                SequenceNumber,
                DataRate.DipString,
                DataType.DipString,
                Padding,
                Data.DipString
                );
        }
    }
}
