using GenComm.CommandConfigurations;
using GenWatch.Enumerations;
using GenWatch.Objects;
using GenWatch.Objects.Components;
using GenWatch.Objects.Packets;

namespace GW_Trbo.Command_Handlers
{
    public interface ITrboCommandHandler
    {
        bool Send(CSBKHeader.CSBKHeaderOpcodes csbkOpcode, ExtendedFunction.Operations extFuncOp,
            RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, uint sourceID, uint targetID,
            ref ISWPacketQueueObject.Statuses commandStatus);
    }
}
