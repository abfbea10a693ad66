/*
 * Declares an affiliation event handler that is generic over container and id types.
 */
namespace DrasaRex.Model
{
	public delegate void AffiliationEventHandler<CONTAINER, ID>(object sender, AffiliationEventArgs<CONTAINER, ID> e) ;
}
