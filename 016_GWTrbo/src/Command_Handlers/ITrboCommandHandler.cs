
/*
 * Declares a contract for sending a CSBK command with an extended-function operation, call type,
 * and source and target IDs.
 */
namespace GW_Trbo.Command_Handlers
{
    public interface ITrboCommandHandler
    {
        /// <summary>
        /// Because commandStatus is passed by ref, an implementation can both read and overwrite
        /// the caller's status value.
        /// </summary>
        bool Send(CSBKHeader.CSBKHeaderOpcodes csbkOpcode, ExtendedFunction.Operations extFuncOp,
            RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, uint sourceID, uint targetID,
            ref ISWPacketQueueObject.Statuses commandStatus);
    }
}
