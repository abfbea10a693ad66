/*
 * The framework's exception helper is Genesis' ExceptionHelper (005); this name lets modules reach
 * it as DrasaRex.Diagnostic.ExceptionHelper.
 */
namespace DrasaRex.Diagnostic
{
    public class ExceptionHelper : Genesis.Utility.ExceptionHelper
    {
    }
}
