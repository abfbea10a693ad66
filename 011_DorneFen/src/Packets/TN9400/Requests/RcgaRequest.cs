/*
 * Three Rcga requests. One asks for information about an address, one sets it for an address with
 * two group addresses, and one switches monitoring with a monitor state. Each renders as the base
 * text followed by its values, colon-joined.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    /// <summary>
    /// Asks about one address; renders as the base text and that address.
    /// </summary>
    public class RequestRcgaInformation : BaseRequest
    {
        public Address Address;


        public RequestRcgaInformation(Address address)
            : base(RequestTypes.RequestRcgaInformation)
        {
            Address = address;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), Address.DipString);
        }
    }

    /// <summary>
    /// The output order is address, Group1, Group2, so the two groups cannot be told apart except
    /// by position.
    /// </summary>
    public class SetRcga : BaseRequest
    {
        public Address Address;
        public Address Group1;
        public Address Group2;


        public SetRcga(Address address, Address group1, Address group2)
            : base(RequestTypes.SetRcga)
        {
            Address = address;
            Group1 = group1;
            Group2 = group2;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}:{2}:{3}", base.RenviRexRequestString(), Address.DipString, Group1.DipString, Group2.DipString);
        }
    }

    /// <summary>
    /// Monitoring switch rendered as the base text and the monitor state.
    /// </summary>
    public class MonitorRcgaInformation : BaseRequest
    {
        public MonitorState Type;


        public MonitorRcgaInformation(MonitorState type)
            : base(RequestTypes.MonitorRcgaInformation)
        {
            Type = type;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), Type.DipString);
        }
    }
}
