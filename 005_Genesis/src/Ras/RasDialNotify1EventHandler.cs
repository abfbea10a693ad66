namespace Genesis.Ras
{
	/// <summary>
	/// Represents the event handler used for returning status information
	/// when connecting to a RAS connection. 
	/// </summary>
	public delegate void RasDialNotify1EventHandler(object sender, RasDialNotify1EventArgs e);
}
