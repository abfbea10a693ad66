/*
 * Holds one boolean flag per call category: busies, data, group, private and interconnect calls,
 * with separate flags for calls that ended busy and for busy endings caused by deregistration.
 */
namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Because this is a struct, it is copied by value, and its default instance has every flag
    /// false.
    /// </summary>
    public struct PendingCallProcessingTypes
    {
        public bool Busies;
        public bool DataCalls;
        public bool DataCallsEndedBusy;
        public bool GroupCalls;
        public bool GroupCallsEndedBusy;
        public bool GroupCallsEndedBusyByDeregistration;
        public bool InterconnectCallsPstnToGroup;
        public bool InterconnectCallsPstnToUnit;
        public bool InterconnectCallsPstnToUnitEndedBusy;
        public bool InterconnectCallsUnitToPstn;
        public bool InterconnectCallsUnitToPstnEndedBusy;
        public bool PrivateCalls;
        public bool PrivateCallsEndedBusy;
        public bool PrivateCallsEndedBusyByDeregistration;
    }
}
