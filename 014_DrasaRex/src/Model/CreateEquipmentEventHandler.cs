/*
 * Declares a generic handler for equipment creation events, typed by T.
 */
namespace DrasaRex.Model
{
	public delegate void CreateEquipmentEventHandler<T> ( object sender, CreateEquipmentEventArgs<T> e);
}
