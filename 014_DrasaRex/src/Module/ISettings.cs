using System.Windows.Forms;
using System.Data.Odbc;

namespace DrasaRex.Module
{
	/// <summary>
	/// Summary description for ISettings.
	/// </summary>
	public interface ISettings  
	{
		Settings Settings { set; get; }
	}
}
