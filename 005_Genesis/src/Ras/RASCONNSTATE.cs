/*
 * Numbers the states a RAS connection reports while it is dialed, in three groups: steps 0 to 23,
 * states from 0x1000, and states from 0x2000.
 */
namespace Genesis.Ras
{
	/// <summary>
	/// Specifies the states of a RAS connection while it is dialed (the RasDialFunc callbacks).
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasconnstate_str.asp
	/// </summary>
	public enum RASCONNSTATE
	{
		RASCS_OpenPort				= 0,
		RASCS_PortOpened			= 1,
		RASCS_ConnectDevice			= 2,
		RASCS_DeviceConnected		= 3,
		RASCS_AllDevicesConnected	= 4,
		RASCS_Authenticate			= 5,
		RASCS_AuthNotify			= 6,
		RASCS_AuthRetry				= 7,
		RASCS_AuthCallback			= 8,
		RASCS_AuthChangePassword	= 9,
		RASCS_AuthProject			= 10,
		RASCS_AuthLinkSpeed			= 11,
		RASCS_AuthAck				= 12,
		RASCS_ReAuthenticate		= 13,
		RASCS_Authenticated			= 14,
		RASCS_PrepareForCallback	= 15,
		RASCS_WaitForModemReset		= 16,
		RASCS_WaitForCallback		= 17,
		RASCS_Projected				= 18,
		RASCS_StartAuthentication	= 19,
		RASCS_CallbackComplete		= 20,
		RASCS_LogonNetwork			= 21,
		RASCS_SubEntryConnected		= 22,
		RASCS_SubEntryDisconnected	= 23,
		/// <summary>
		/// Five members, 0x1000 to 0x1004, make up the middle group.
		/// </summary>
		RASCS_Interactive			= 0x1000,
		RASCS_RetryAuthentication	= 0x1001,
		RASCS_CallbackSetByCaller	= 0x1002,
		RASCS_PasswordExpired		= 0x1003,
		RASCS_InvokeEapUI			= 0x1004,
		/// <summary>
		/// Connected and Disconnected are the only two members of the 0x2000 group.
		/// </summary>
		RASCS_Connected				= 0x2000,
		RASCS_Disconnected			= 0x2001
	}
}
