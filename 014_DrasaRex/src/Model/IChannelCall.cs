namespace DrasaRex.Model
{
	/// <summary>
	/// Summary description for IChannelCall.
	/// </summary>
	public interface IChannelCall
	{
		string AnetHandle{ set; get; }
		void OnCall (object sender, ChannelCallEventArgs e);
	}
}
