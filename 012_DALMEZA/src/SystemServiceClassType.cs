using System;

namespace DALMEZA
{
    [Flags]
    public enum SystemServiceClassType
    {
        /// <summary>
        /// Channel can carry control traffic and User Traffic
        /// </summary>
        CompositeControlChannel = 0x01,
        /// <summary>
        /// Channel cannot handle registration requests
        /// </summary>
        UpdateControlChannelOnly = 0x02,
        /// <summary>
        /// Channel cannot be used for voice requests
        /// </summary>
        BackupControlChannelOnly = 0x04,
        Reserved = 0x08,
        /// <summary>
        /// Channel cannot be used for voice, registration, or authentication requests
        /// </summary>
        DataServiceRequestsOnly = 0x10,
        /// <summary>
        /// Channel cannot be used for data, registration, or authentication requests
        /// </summary>
        VoiceServiceRequestsOnly = 0x20,
        /// <summary>
        /// Channel cannot be used for voice, data, or authentication requests
        /// </summary>
        RegistrationServicesOnly = 0x40,
        /// <summary>
        /// Channel cannot be used for voice, data, or registration requests
        /// </summary>
        AuthenticationServiveOnly = 0x80,
    }
}
