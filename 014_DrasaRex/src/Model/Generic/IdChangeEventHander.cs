/*
 * Declares id-change handlers for plain equipment and, generically, for BaseEquipment of T with
 * typed arguments.
 */
using DrasaRex.Diagnostic;
using System.Data.OleDb;
using System.Net.Sockets;

namespace DrasaRex.Model.Generic
{
	public delegate void IdChangeEventHander (Equipment sender, IdChangeEventArgs e) ;

	public delegate void IdChangeEventHander <T> (BaseEquipment<T> sender, IdChangeEventArgs<T> e) ;
}//end namespace Generic
