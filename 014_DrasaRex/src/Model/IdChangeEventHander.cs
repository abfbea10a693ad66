/*
 * Declares the handler type behind Equipment's cancellable IdChange event.
 */
using DrasaRex.Diagnostic;
using System.Data.OleDb;
using System.Net.Sockets;

namespace DrasaRex.Model
{
	public delegate void IdChangeEventHander (Equipment sender, IdChangeEventArgs e) ;

}
