/*
 * Monitor request whose string is the base command id, a colon, then the option's DipString, so
 * the text reads "mon:" followed by that code.
 */
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Monitor : BaseRequest
    {
        public MonitorOption Option;
        public Monitor(MonitorOption option)
            : base(RequestTypes.Monitor)
        {
            Option = option;
        }

        public override string RenviRexRequestString()
        {
            return string.Format("{0}:{1}", base.RenviRexRequestString(), Option.DipString);
        }
    }
}
