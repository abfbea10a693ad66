using System.IO;

namespace DrasaRex.Security
{
	/// <summary>
	/// Summary description for ISecureFileSystem.
	/// </summary>
	public interface ISecureFileSystem
	{
		System.IO.Stream ReadStream(string path);
		System.IO.Stream WriteStream(string path);
		void Delete(string path);
		void Unlink(string path);
	}
}
