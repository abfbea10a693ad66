/*
 * Six Tnds-related requests follow one pattern: each passes its own request type to the base and
 * renders the base text followed by its values, colon-joined. Adding a unit, removing a unit and
 * querying data carry only a unit address. Setting data also carries a Data value, monitoring
 * carries a monitor state, and the network information request carries nothing.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    /// <summary>
    /// Takes no values, so its string is exactly the base text.
    /// </summary>
    public class RequestNetworkInformation : BaseRequest
    {
        public RequestNetworkInformation()
            : base(RequestTypes.RequestNetworkInformation)
        {
        }


        public override String RenviRexRequestString()
        {
            // "{0}" with one argument returns the base text unchanged, with no colon appended.
            return String.Format("{0}", base.RenviRexRequestString());
        }
    }

    public class TndsAddUnit : BaseRequest
    {
        public Address UnitAddress;


        public TndsAddUnit(Address unitAddress)
            : base(RequestTypes.TndsAddUnit)
        {
            UnitAddress = unitAddress;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), UnitAddress.DipString);
        }
    }

    public class TndsRemoveUnit : BaseRequest
    {
        public Address UnitAddress;


        public TndsRemoveUnit(Address unitAddress)
            : base(RequestTypes.TndsRemoveUnit)
        {
            UnitAddress = unitAddress;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), UnitAddress.DipString);
        }
    }

    public class TndsDataQuery : BaseRequest
    {
        public Address UnitAddress;


        public TndsDataQuery(Address unitAddress)
            : base(RequestTypes.TndsDataQuery)
        {
            UnitAddress = unitAddress;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), UnitAddress.DipString);
        }
    }

    /// <summary>
    /// Renders three parts: base, unit address, then TxData's DipString.
    /// </summary>
    public class TndsSetUnitData : BaseRequest
    {
        public Address UnitAddress;
        public Data TxData;


        public TndsSetUnitData(Address unitAddress, Data txData)
            : base(RequestTypes.TndsSetUnitData)
        {
            UnitAddress = unitAddress;
            TxData = txData;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}:{2}", base.RenviRexRequestString(), UnitAddress.DipString, TxData.DipString);
        }
    }

    /// <summary>
    /// Same two-part form as the other monitor requests: base text and monitor state.
    /// </summary>
    public class TndsMonitor : BaseRequest
    {
        public MonitorState Type;


        public TndsMonitor(MonitorState type)
            : base(RequestTypes.TndsMonitor)
        {
            Type = type;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), Type.DipString);
        }
    }
}
