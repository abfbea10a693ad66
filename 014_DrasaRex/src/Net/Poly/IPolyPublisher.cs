namespace DrasaRex.Net.Poly
{
	/// <summary>
	/// Summary description for IPolyPublisher.
	/// </summary>
	public interface IPolyPublisher
	{
		string Name();
		DrasaRex.Collections.IThreadQueue GetSourceQ(string user);
	}
}
