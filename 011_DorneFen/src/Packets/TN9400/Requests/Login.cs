using DorneFen.Packets.Tn9400.ComplexTypes;
using System.Xml.Serialization;

namespace DorneFen.Packets.Tn9400.Requests
{
    /// <summary>
    /// This request must be sent to the DIP source to allow communication.
    /// </summary>
    public class Login : BaseRequest
    {
        public ProtocolVersion ProtocolVersion;
        public Address ClientUnitAddress;
        /// <summary>
        /// The lower the number, the higher priority of this client.  Typically this would be 1.
        /// </summary>
        public int Priority;
        public CodecType CodecType;

        /// <summary>
        /// Use this constructor to request DIP version 2 (No codecs are available in this version)
        /// </summary>
        /// <param name="address"></param>
        /// <param name="priority"></param>
        public Login(Address address, int priority)
            : base(RequestTypes.Login)
        {
            ProtocolVersion = new ProtocolVersion(ComplexTypes.ProtocolVersion.ProtocolVersions.v2);
            ClientUnitAddress = address;
            Priority = priority;
            CodecType = new CodecType(ComplexTypes.CodecType.CodecTypes.Na);
        }

        /// <summary>
        /// Use this constructor to request DIP version 3 and the supported codec
        /// </summary>
        /// <param name="address"></param>
        /// <param name="priority"></param>
        /// <param name="codecType"></param>
        public Login(Address address, int priority, CodecType codecType)
            : base(RequestTypes.Login)
        {
            ProtocolVersion = new ProtocolVersion(ComplexTypes.ProtocolVersion.ProtocolVersions.v3);
            ClientUnitAddress = address;
            Priority = priority;
            CodecType = codecType;
        }

        /// <summary>
        /// Returns the request formatted for sending over a DIP connection
        /// </summary>
        /// <returns></returns>
        public override string RenviRexRequestString()
        {
            if (ProtocolVersion.Value == ComplexTypes.ProtocolVersion.ProtocolVersions.v2)
            {
                /// &lt;login&gt;:&lt;protocol_version;&gt;:&lt;client_unit_address&gt;:&lt;priority&gt;
                return string.Format("{0}:{1}:{2}:{3}", base.RenviRexRequestString(), ProtocolVersion.DipString, ClientUnitAddress.DipString, Priority);
            }
            else
            {
                /// &lt;login&gt;:&lt;protocol_version;&gt;:&lt;client_unit_address&gt;:&lt;priority&gt;:&lt; codec_type&gt;
                return string.Format("{0}:{1}:{2}:{3}:{4}", base.RenviRexRequestString(), ProtocolVersion.DipString, ClientUnitAddress.DipString, Priority, CodecType.DipString);
            }
        }
    }
}
