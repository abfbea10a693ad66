/*
 * Declares a filter that is first configured with SetFilterData and then turns any input object
 * into bytes through PassBytes, plus two handler delegates whose argument classes carry no data.
 */
using System;
using System.Windows.Forms;

namespace DrasaRex.CMAF
{
	/// <summary>
	/// Summary description for ICMAFFilter.
	/// </summary>
	public interface ICMAFFilter
	{
		byte [] PassBytes(Object data);
		void SetFilterData(Object filterdata);
	}

	public delegate void CMAFFilterEditHandler(object sender, CMAFFilterEditEventArgs e) ;
    public delegate void CreateCustomeReaderSettingControlEventHandler(object sender, AddReaderSettingControlEventArgs e); 

	public class CMAFFilterEditEventArgs : EventArgs
	{
	}

	public class AddReaderSettingControlEventArgs : EventArgs
	{
	}
}
