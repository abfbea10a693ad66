namespace Genesis.Ras
{
	/// <summary>
	/// Represents the event handler used for returning status information
	/// when connecting to a RAS connection. 
	/// </summary>
	public delegate void RasDialNotify2EventHandler(object sender, RasDialNotify2EventArgs e);
}
