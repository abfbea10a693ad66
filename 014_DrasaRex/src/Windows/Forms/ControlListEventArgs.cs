/*
 * Declares the add-control handler for control lists, with an argument class that holds no data.
 */
using System.Windows.Forms;

namespace DrasaRex.Windows.Forms
{
	public delegate void ControlListAddControlHandler(object sender, ControlListCreateControlEventArgs e);

	public class ControlListCreateControlEventArgs : System.EventArgs
	{
	}
}
