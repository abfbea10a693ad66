/*
 * Declares two handler delegates taking simpleArgs and SuperEventArgs.
 */
namespace DrasaRex.Net
{
	public delegate void SimpleEventHandler(object sender, simpleArgs e) ;

	public delegate void SuperEventHandler(object sender, SuperEventArgs e) ;

}
